namespace Velmelia.Affinity.Resources
{
    public partial class StringTable
    {
        public static string TablePage_Alignment {
            get {
                return ResourceManager.GetString("TablePage_Alignment", resourceCulture);
            }
        }
        
        public static string TablePage_Border {
            get {
                return ResourceManager.GetString("TablePage_Border", resourceCulture);
            }
        }
        
        public static string TablePage_Cell {
            get {
                return ResourceManager.GetString("TablePage_Cell", resourceCulture);
            }
        }
        
        public static string TablePage_CellFillToolTip {
            get {
                return ResourceManager.GetString("TablePage_CellFillToolTip", resourceCulture);
            }
        }
        
        public static string TablePage_CellStrokeFillToolTip {
            get {
                return ResourceManager.GetString("TablePage_CellStrokeFillToolTip", resourceCulture);
            }
        }
        
        public static string TablePage_CellStrokeToolTip {
            get {
                return ResourceManager.GetString("TablePage_CellStrokeToolTip", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeAll {
            get {
                return ResourceManager.GetString("TablePage_EdgeAll", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeAllHorizontal {
            get {
                return ResourceManager.GetString("TablePage_EdgeAllHorizontal", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeAllVertical {
            get {
                return ResourceManager.GetString("TablePage_EdgeAllVertical", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeBottom {
            get {
                return ResourceManager.GetString("TablePage_EdgeBottom", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeInside {
            get {
                return ResourceManager.GetString("TablePage_EdgeInside", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeInsideHorizontal {
            get {
                return ResourceManager.GetString("TablePage_EdgeInsideHorizontal", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeInsideVertical {
            get {
                return ResourceManager.GetString("TablePage_EdgeInsideVertical", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeLeft {
            get {
                return ResourceManager.GetString("TablePage_EdgeLeft", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeOutside {
            get {
                return ResourceManager.GetString("TablePage_EdgeOutside", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeOutsideHorizontal {
            get {
                return ResourceManager.GetString("TablePage_EdgeOutsideHorizontal", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeOutsideVertical {
            get {
                return ResourceManager.GetString("TablePage_EdgeOutsideVertical", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeRight {
            get {
                return ResourceManager.GetString("TablePage_EdgeRight", resourceCulture);
            }
        }
        
        public static string TablePage_EdgeTop {
            get {
                return ResourceManager.GetString("TablePage_EdgeTop", resourceCulture);
            }
        }
        
        public static string TablePage_Fill {
            get {
                return ResourceManager.GetString("TablePage_Fill", resourceCulture);
            }
        }
        
        public static string TablePage_Frame {
            get {
                return ResourceManager.GetString("TablePage_Frame", resourceCulture);
            }
        }
        
        public static string TablePage_Height {
            get {
                return ResourceManager.GetString("TablePage_Height", resourceCulture);
            }
        }
        
        public static string TablePage_HeightTooltip {
            get {
                return ResourceManager.GetString("TablePage_HeightTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_InsetBottom {
            get {
                return ResourceManager.GetString("TablePage_InsetBottom", resourceCulture);
            }
        }
        
        public static string TablePage_InsetBottomTooltip {
            get {
                return ResourceManager.GetString("TablePage_InsetBottomTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_InsetLeft {
            get {
                return ResourceManager.GetString("TablePage_InsetLeft", resourceCulture);
            }
        }
        
        public static string TablePage_InsetLeftTooltip {
            get {
                return ResourceManager.GetString("TablePage_InsetLeftTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_InsetRight {
            get {
                return ResourceManager.GetString("TablePage_InsetRight", resourceCulture);
            }
        }
        
        public static string TablePage_InsetRightTooltip {
            get {
                return ResourceManager.GetString("TablePage_InsetRightTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_Insets {
            get {
                return ResourceManager.GetString("TablePage_Insets", resourceCulture);
            }
        }
        
        public static string TablePage_InsetTop {
            get {
                return ResourceManager.GetString("TablePage_InsetTop", resourceCulture);
            }
        }
        
        public static string TablePage_InsetTopTooltip {
            get {
                return ResourceManager.GetString("TablePage_InsetTopTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_LinkInsetsTooltip {
            get {
                return ResourceManager.GetString("TablePage_LinkInsetsTooltip", resourceCulture);
            }
        }
        
        public static string TablePage_Name {
            get {
                return ResourceManager.GetString("TablePage_Name", resourceCulture);
            }
        }
        
        public static string TablePage_Rotation {
            get {
                return ResourceManager.GetString("TablePage_Rotation", resourceCulture);
            }
        }
        
        public static string TablePage_StrokeAndFill {
            get {
                return ResourceManager.GetString("TablePage_StrokeAndFill", resourceCulture);
            }
        }
        
        public static string TablePage_Structure {
            get {
                return ResourceManager.GetString("TablePage_Structure", resourceCulture);
            }
        }
        
        public static string TablePage_VerticalAlignment {
            get {
                return ResourceManager.GetString("TablePage_VerticalAlignment", resourceCulture);
            }
        }
        
        public static string TablePage_VerticalPosition {
            get {
                return ResourceManager.GetString("TablePage_VerticalPosition", resourceCulture);
            }
        }
        
        public static string TablePage_Width {
            get {
                return ResourceManager.GetString("TablePage_Width", resourceCulture);
            }
        }
        
        public static string TablePage_WidthTooltip {
            get {
                return ResourceManager.GetString("TablePage_WidthTooltip", resourceCulture);
            }
        }
        
        public static string TablePageShortTitle {
            get {
                return ResourceManager.GetString("TablePageShortTitle", resourceCulture);
            }
        }
        
        public static string TablePageTitle {
            get {
                return ResourceManager.GetString("TablePageTitle", resourceCulture);
            }
        }
        
        public static string TableSortOptions_CaseSensitive {
            get {
                return ResourceManager.GetString("TableSortOptions_CaseSensitive", resourceCulture);
            }
        }
        
        public static string TableSortOptions_IncludeHeaders {
            get {
                return ResourceManager.GetString("TableSortOptions_IncludeHeaders", resourceCulture);
            }
        }
        
        public static string TableSortOptions_Title {
            get {
                return ResourceManager.GetString("TableSortOptions_Title", resourceCulture);
            }
        }
        
        public static string TableSortOptions_TreatNumbersAsText {
            get {
                return ResourceManager.GetString("TableSortOptions_TreatNumbersAsText", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Align {
            get {
                return ResourceManager.GetString("TabStopEditor_Align", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Decimal {
            get {
                return ResourceManager.GetString("TabStopEditor_Decimal", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Delete {
            get {
                return ResourceManager.GetString("TabStopEditor_Delete", resourceCulture);
            }
        }
        
        public static string TabStopEditor_FromRight {
            get {
                return ResourceManager.GetString("TabStopEditor_FromRight", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Glyph {
            get {
                return ResourceManager.GetString("TabStopEditor_Glyph", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Leader {
            get {
                return ResourceManager.GetString("TabStopEditor_Leader", resourceCulture);
            }
        }
        
        public static string TabStopEditor_Position {
            get {
                return ResourceManager.GetString("TabStopEditor_Position", resourceCulture);
            }
        }
        
        public static string TagsPageShortTitle {
            get {
                return ResourceManager.GetString("TagsPageShortTitle", resourceCulture);
            }
        }
        
        public static string TagsPageTitle {
            get {
                return ResourceManager.GetString("TagsPageTitle", resourceCulture);
            }
        }
        
        public static string TechnicalCircleGroup_Text {
            get {
                return ResourceManager.GetString("TechnicalCircleGroup_Text", resourceCulture);
            }
        }
        
        public static string TechnicalLineGroup_Text {
            get {
                return ResourceManager.GetString("TechnicalLineGroup_Text", resourceCulture);
            }
        }
        
        public static string TechnicalPolygonGroup_Text {
            get {
                return ResourceManager.GetString("TechnicalPolygonGroup_Text", resourceCulture);
            }
        }
        
        public static string TechnicalRectangleGroup_Text {
            get {
                return ResourceManager.GetString("TechnicalRectangleGroup_Text", resourceCulture);
            }
        }
        
        public static string TechnicalWorkspace {
            get {
                return ResourceManager.GetString("TechnicalWorkspace", resourceCulture);
            }
        }
        
        public static string TextFlyout_Text {
            get {
                return ResourceManager.GetString("TextFlyout_Text", resourceCulture);
            }
        }
        
        public static string TextFramePage_BalanceColumns {
            get {
                return ResourceManager.GetString("TextFramePage_BalanceColumns", resourceCulture);
            }
        }
        
        public static string TextFramePage_BaselineGrid {
            get {
                return ResourceManager.GetString("TextFramePage_BaselineGrid", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnCount {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnCount", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnCountTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnCountTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnRuleFillToolTip {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnRuleFillToolTip", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnRules {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnRules", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnRuleStrokeToolTip {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnRuleStrokeToolTip", resourceCulture);
            }
        }
        
        public static string TextFramePage_Columns {
            get {
                return ResourceManager.GetString("TextFramePage_Columns", resourceCulture);
            }
        }
        
        public static string TextFramePage_ColumnWidth {
            get {
                return ResourceManager.GetString("TextFramePage_ColumnWidth", resourceCulture);
            }
        }
        
        public static string TextFramePage_Fill {
            get {
                return ResourceManager.GetString("TextFramePage_Fill", resourceCulture);
            }
        }
        
        public static string TextFramePage_FillTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_FillTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_Gap {
            get {
                return ResourceManager.GetString("TextFramePage_Gap", resourceCulture);
            }
        }
        
        public static string TextFramePage_GapBottom {
            get {
                return ResourceManager.GetString("TextFramePage_GapBottom", resourceCulture);
            }
        }
        
        public static string TextFramePage_GapBottomTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_GapBottomTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_GapTop {
            get {
                return ResourceManager.GetString("TextFramePage_GapTop", resourceCulture);
            }
        }
        
        public static string TextFramePage_GapTopTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_GapTopTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_General {
            get {
                return ResourceManager.GetString("TextFramePage_General", resourceCulture);
            }
        }
        
        public static string TextFramePage_GutterWidth {
            get {
                return ResourceManager.GetString("TextFramePage_GutterWidth", resourceCulture);
            }
        }
        
        public static string TextFramePage_GutterWidthTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_GutterWidthTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_HideOverflow {
            get {
                return ResourceManager.GetString("TextFramePage_HideOverflow", resourceCulture);
            }
        }
        
        public static string TextFramePage_IgnoreBaselineGrid {
            get {
                return ResourceManager.GetString("TextFramePage_IgnoreBaselineGrid", resourceCulture);
            }
        }
        
        public static string TextFramePage_IgnoreTextWrap {
            get {
                return ResourceManager.GetString("TextFramePage_IgnoreTextWrap", resourceCulture);
            }
        }
        
        public static string TextFramePage_InitialAdvance {
            get {
                return ResourceManager.GetString("TextFramePage_InitialAdvance", resourceCulture);
            }
        }
        
        public static string TextFramePage_InitialAdvanceTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_InitialAdvanceTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetBottom {
            get {
                return ResourceManager.GetString("TextFramePage_InsetBottom", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetBottomTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_InsetBottomTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetLeft {
            get {
                return ResourceManager.GetString("TextFramePage_InsetLeft", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetLeftTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_InsetLeftTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetRight {
            get {
                return ResourceManager.GetString("TextFramePage_InsetRight", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetRightTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_InsetRightTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetTop {
            get {
                return ResourceManager.GetString("TextFramePage_InsetTop", resourceCulture);
            }
        }
        
        public static string TextFramePage_InsetTopTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_InsetTopTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_LinkGutters_ToolTip {
            get {
                return ResourceManager.GetString("TextFramePage_LinkGutters_ToolTip", resourceCulture);
            }
        }
        
        public static string TextFramePage_LinkInsetsTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_LinkInsetsTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_MaxParagraphSpaceTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_MaxParagraphSpaceTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_MinimumInitialAdvance {
            get {
                return ResourceManager.GetString("TextFramePage_MinimumInitialAdvance", resourceCulture);
            }
        }
        
        public static string TextFramePage_MinimumInitialAdvanceTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_MinimumInitialAdvanceTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_PreserveFrameWidth {
            get {
                return ResourceManager.GetString("TextFramePage_PreserveFrameWidth", resourceCulture);
            }
        }
        
        public static string TextFramePage_PreserveFrameWidth_ToolTip {
            get {
                return ResourceManager.GetString("TextFramePage_PreserveFrameWidth_ToolTip", resourceCulture);
            }
        }
        
        public static string TextFramePage_ResetColumns_ToolTip {
            get {
                return ResourceManager.GetString("TextFramePage_ResetColumns_ToolTip", resourceCulture);
            }
        }
        
        public static string TextFramePage_StrokeFill {
            get {
                return ResourceManager.GetString("TextFramePage_StrokeFill", resourceCulture);
            }
        }
        
        public static string TextFramePage_StrokeFillTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_StrokeFillTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_StrokeStyleTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_StrokeStyleTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_TableInsetBottomTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_TableInsetBottomTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_TableInsetLeftTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_TableInsetLeftTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_TableInsetRightTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_TableInsetRightTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_TableInsetTopTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_TableInsetTopTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePage_UseIndependentBaselineGrid {
            get {
                return ResourceManager.GetString("TextFramePage_UseIndependentBaselineGrid", resourceCulture);
            }
        }
        
        public static string TextFramePage_VerticalAlignment {
            get {
                return ResourceManager.GetString("TextFramePage_VerticalAlignment", resourceCulture);
            }
        }
        
        public static string TextFramePage_VerticalPosition {
            get {
                return ResourceManager.GetString("TextFramePage_VerticalPosition", resourceCulture);
            }
        }
        
        public static string TextFramePage_WidthTooltip {
            get {
                return ResourceManager.GetString("TextFramePage_WidthTooltip", resourceCulture);
            }
        }
        
        public static string TextFramePageShortTitle {
            get {
                return ResourceManager.GetString("TextFramePageShortTitle", resourceCulture);
            }
        }
        
        public static string TextFramePageTitle {
            get {
                return ResourceManager.GetString("TextFramePageTitle", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyThenNextLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyThenNextLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToCharactersAndPreserveLocalFormattingLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToCharactersAndPreserveLocalFormattingLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToCharactersLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToCharactersLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToParagraphsAndClearCharacterStyles {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToParagraphsAndClearCharacterStyles", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToParagraphsAndPreserveCharacterFormattingLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToParagraphsAndPreserveCharacterFormattingLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToParagraphsAndPreserveLocalFormattingLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToParagraphsAndPreserveLocalFormattingLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ApplyToParagraphsLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ApplyToParagraphsLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_CreateBasedOnStyleLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_CreateBasedOnStyleLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DeleteGroupLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DeleteGroupLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DeleteStyle {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DeleteStyle", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DeleteStyleLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DeleteStyleLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DeleteStyleTooltip {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DeleteStyleTooltip", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DeleteUnusedStylesLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DeleteUnusedStylesLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DetachAndDeleteAllStylesLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DetachAndDeleteAllStylesLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DetachCharactersFromLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DetachCharactersFromLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DetachParagraphsFromLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DetachParagraphsFromLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_DuplicateStyleLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_DuplicateStyleLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_EditStyleLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_EditStyleLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ImportStyles {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ImportStyles", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_RemoveStylesFromCharacters {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_RemoveStylesFromCharacters", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_RemoveStylesFromParagraphs {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_RemoveStylesFromParagraphs", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_SaveAsDefault {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_SaveAsDefault", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ShowHierarchicalLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ShowHierarchicalLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_ShowSamplesLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_ShowSamplesLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_SortByTypeLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_SortByTypeLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_UpdateFromCharactersLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_UpdateFromCharactersLabel", resourceCulture);
            }
        }
        
        public static string TextStylePageContextMenu_UpdateFromParagraphsLabel {
            get {
                return ResourceManager.GetString("TextStylePageContextMenu_UpdateFromParagraphsLabel", resourceCulture);
            }
        }
        
        public static string TextStylesPage_ReapplyTextStylesToolTip {
            get {
                return ResourceManager.GetString("TextStylesPage_ReapplyTextStylesToolTip", resourceCulture);
            }
        }
        
        public static string TextStylesPageShortTitle {
            get {
                return ResourceManager.GetString("TextStylesPageShortTitle", resourceCulture);
            }
        }
        
        public static string TextStylesPageTitle {
            get {
                return ResourceManager.GetString("TextStylesPageTitle", resourceCulture);
            }
        }
        
        public static string TextToImage_Placeholder {
            get {
                return ResourceManager.GetString("TextToImage_Placeholder", resourceCulture);
            }
        }
        
        public static string TextToImage_Style_Illustration {
            get {
                return ResourceManager.GetString("TextToImage_Style_Illustration", resourceCulture);
            }
        }
        
        public static string TextToImage_Style_Photographic {
            get {
                return ResourceManager.GetString("TextToImage_Style_Photographic", resourceCulture);
            }
        }
        
        public static string TextToImage_Style_Sketch {
            get {
                return ResourceManager.GetString("TextToImage_Style_Sketch", resourceCulture);
            }
        }
        
        public static string TextToImageDialog_TitleLabel {
            get {
                return ResourceManager.GetString("TextToImageDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string TextToImageGuidanceMode_Character {
            get {
                return ResourceManager.GetString("TextToImageGuidanceMode_Character", resourceCulture);
            }
        }
        
        public static string TextToImageGuidanceMode_Content {
            get {
                return ResourceManager.GetString("TextToImageGuidanceMode_Content", resourceCulture);
            }
        }
        
        public static string TextToImageGuidanceMode_Style {
            get {
                return ResourceManager.GetString("TextToImageGuidanceMode_Style", resourceCulture);
            }
        }
        
        public static string TextureFilter_Blend {
            get {
                return ResourceManager.GetString("TextureFilter_Blend", resourceCulture);
            }
        }
        
        public static string TextureFilter_Compression {
            get {
                return ResourceManager.GetString("TextureFilter_Compression", resourceCulture);
            }
        }
        
        public static string TextureFilter_Radius {
            get {
                return ResourceManager.GetString("TextureFilter_Radius", resourceCulture);
            }
        }
        
        public static string TextureMode_FinalLabel {
            get {
                return ResourceManager.GetString("TextureMode_FinalLabel", resourceCulture);
            }
        }
        
        public static string TextureMode_FinalToolTip {
            get {
                return ResourceManager.GetString("TextureMode_FinalToolTip", resourceCulture);
            }
        }
        
        public static string TextureMode_NoneLabel {
            get {
                return ResourceManager.GetString("TextureMode_NoneLabel", resourceCulture);
            }
        }
        
        public static string TextureMode_NoneToolTip {
            get {
                return ResourceManager.GetString("TextureMode_NoneToolTip", resourceCulture);
            }
        }
        
        public static string TextureMode_NozzleLabel {
            get {
                return ResourceManager.GetString("TextureMode_NozzleLabel", resourceCulture);
            }
        }
        
        public static string TextureMode_NozzleToolTip {
            get {
                return ResourceManager.GetString("TextureMode_NozzleToolTip", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_BothSides {
            get {
                return ResourceManager.GetString("TextWrappingDialog_BothSides", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Bottom {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Bottom", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_DistanceFromText {
            get {
                return ResourceManager.GetString("TextWrappingDialog_DistanceFromText", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Edge {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Edge", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Inside {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Inside", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Jump {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Jump", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_LargestSide {
            get {
                return ResourceManager.GetString("TextWrappingDialog_LargestSide", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Left {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Left", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_LockEdges {
            get {
                return ResourceManager.GetString("TextWrappingDialog_LockEdges", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_None {
            get {
                return ResourceManager.GetString("TextWrappingDialog_None", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Right {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Right", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Square {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Square", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Tight {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Tight", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Title {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Title", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_Top {
            get {
                return ResourceManager.GetString("TextWrappingDialog_Top", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_WrapStyle {
            get {
                return ResourceManager.GetString("TextWrappingDialog_WrapStyle", resourceCulture);
            }
        }
        
        public static string TextWrappingDialog_WrapTo {
            get {
                return ResourceManager.GetString("TextWrappingDialog_WrapTo", resourceCulture);
            }
        }
        
        public static string ThemeName0p15 {
            get {
                return ResourceManager.GetString("ThemeName0p15", resourceCulture);
            }
        }
        
        public static string ThemeName0p175 {
            get {
                return ResourceManager.GetString("ThemeName0p175", resourceCulture);
            }
        }
        
        public static string ThemeName0p225 {
            get {
                return ResourceManager.GetString("ThemeName0p225", resourceCulture);
            }
        }
        
        public static string ThemeName0p25 {
            get {
                return ResourceManager.GetString("ThemeName0p25", resourceCulture);
            }
        }
        
        public static string ThemeNameDark {
            get {
                return ResourceManager.GetString("ThemeNameDark", resourceCulture);
            }
        }
        
        public static string ThemeNameLight {
            get {
                return ResourceManager.GetString("ThemeNameLight", resourceCulture);
            }
        }
        
        public static string ThirdParty_DialogTitle {
            get {
                return ResourceManager.GetString("ThirdParty_DialogTitle", resourceCulture);
            }
        }
        
        public static string TiffCompressionMethodType_LZW {
            get {
                return ResourceManager.GetString("TiffCompressionMethodType_LZW", resourceCulture);
            }
        }
        
        public static string TiffCompressionMethodType_None {
            get {
                return ResourceManager.GetString("TiffCompressionMethodType_None", resourceCulture);
            }
        }
        
        public static string TiffCompressionMethodType_ZIP {
            get {
                return ResourceManager.GetString("TiffCompressionMethodType_ZIP", resourceCulture);
            }
        }
        
        public static string Toast_AssistantButtonText {
            get {
                return ResourceManager.GetString("Toast_AssistantButtonText", resourceCulture);
            }
        }
        
        public static string Toast_AssistantTitle {
            get {
                return ResourceManager.GetString("Toast_AssistantTitle", resourceCulture);
            }
        }
        
        public static string Toast_WelvilorAccountSettingsButtonText {
            get {
                return ResourceManager.GetString("Toast_WelvilorAccountSettingsButtonText", resourceCulture);
            }
        }
        
        public static string Toast_WelvilorAccountUpgradeResultButtonText {
            get {
                return ResourceManager.GetString("Toast_WelvilorAccountUpgradeResultButtonText", resourceCulture);
            }
        }
    }
}
