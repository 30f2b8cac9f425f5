namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string PackageDocumentDialog_IncludeFonts {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_IncludeFonts", resourceCulture);
            }
        }
        
        public static string PackageDocumentDialog_IncludeImages {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_IncludeImages", resourceCulture);
            }
        }
        
        public static string PackageDocumentDialog_Options {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_Options", resourceCulture);
            }
        }
        
        public static string PackageDocumentDialog_Scope {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_Scope", resourceCulture);
            }
        }
        
        public static string PackageDocumentDialog_Summary {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_Summary", resourceCulture);
            }
        }
        
        public static string PackageScope_Book {
            get {
                return ResourceManager.GetString("PackageScope_Book", resourceCulture);
            }
        }
        
        public static string PackageScope_Document {
            get {
                return ResourceManager.GetString("PackageScope_Document", resourceCulture);
            }
        }
        
        public static string PackageScope_SelectedChapters {
            get {
                return ResourceManager.GetString("PackageScope_SelectedChapters", resourceCulture);
            }
        }
        
        public static string PageNavigator_Pages {
            get {
                return ResourceManager.GetString("PageNavigator_Pages", resourceCulture);
            }
        }
        
        public static string PageNumberOptions {
            get {
                return ResourceManager.GetString("PageNumberOptions", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_AllSpreads {
            get {
                return ResourceManager.GetString("PageSetupDialog_AllSpreads", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_CurrentSpread {
            get {
                return ResourceManager.GetString("PageSetupDialog_CurrentSpread", resourceCulture);
            }
        }
        
        public static string PageSetupDialog_SelectedSpreads {
            get {
                return ResourceManager.GetString("PageSetupDialog_SelectedSpreads", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDimensionsOfLabel {
            get {
                return ResourceManager.GetString("PageSetupDialogDimensionsOfLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDimensionsOfPageLabel {
            get {
                return ResourceManager.GetString("PageSetupDialogDimensionsOfPageLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDimensionsOfSpreadLabel {
            get {
                return ResourceManager.GetString("PageSetupDialogDimensionsOfSpreadLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDimensionsOfToolTip {
            get {
                return ResourceManager.GetString("PageSetupDialogDimensionsOfToolTip", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDocumentUnitsLabel {
            get {
                return ResourceManager.GetString("PageSetupDialogDocumentUnitsLabel", resourceCulture);
            }
        }
        
        public static string PageSetupDialogDocumentUnitsToolTip {
            get {
                return ResourceManager.GetString("PageSetupDialogDocumentUnitsToolTip", resourceCulture);
            }
        }
        
        public static string PagesPage_AddMaster_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_AddMaster_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_AddPage_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_AddPage_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_ArtboardDocument {
            get {
                return ResourceManager.GetString("PagesPage_ArtboardDocument", resourceCulture);
            }
        }
        
        public static string PagesPage_Artboards {
            get {
                return ResourceManager.GetString("PagesPage_Artboards", resourceCulture);
            }
        }
        
        public static string PagesPage_AutoScroll {
            get {
                return ResourceManager.GetString("PagesPage_AutoScroll", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_AddMaster {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_AddMaster", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_AddPages {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_AddPages", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_AddPagesFromFile {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_AddPagesFromFile", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_ApplyMaster {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_ApplyMaster", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_ApplyMasterToPages {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_ApplyMasterToPages", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_ClearMasters {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_ClearMasters", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_DeleteMaster {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_DeleteMaster", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_DeletePage {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_DeletePage", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_DeletePages {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_DeletePages", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_Duplicate {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_Duplicate", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_DuplicatePages {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_DuplicatePages", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_EditSection {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_EditSection", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_EditSections {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_EditSections", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_InsertMaster {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_InsertMaster", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_SectionManager {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_SectionManager", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_ShowSpread {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_ShowSpread", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_SpreadProperties {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_SpreadProperties", resourceCulture);
            }
        }
        
        public static string PagesPage_ContextMenu_StartSection {
            get {
                return ResourceManager.GetString("PagesPage_ContextMenu_StartSection", resourceCulture);
            }
        }
        
        public static string PagesPage_ConvertArtboardToSpreads {
            get {
                return ResourceManager.GetString("PagesPage_ConvertArtboardToSpreads", resourceCulture);
            }
        }
        
        public static string PagesPage_DeleteMaster_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_DeleteMaster_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_DeletePage_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_DeletePage_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_DuplicateMaster_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_DuplicateMaster_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_DuplicatePage_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_DuplicatePage_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPage_MasterPages {
            get {
                return ResourceManager.GetString("PagesPage_MasterPages", resourceCulture);
            }
        }
        
        public static string PagesPage_Pages {
            get {
                return ResourceManager.GetString("PagesPage_Pages", resourceCulture);
            }
        }
        
        public static string PagesPage_SectionManager_Tooltip {
            get {
                return ResourceManager.GetString("PagesPage_SectionManager_Tooltip", resourceCulture);
            }
        }
        
        public static string PagesPageShortTitle {
            get {
                return ResourceManager.GetString("PagesPageShortTitle", resourceCulture);
            }
        }
        
        public static string PagesPageTitle {
            get {
                return ResourceManager.GetString("PagesPageTitle", resourceCulture);
            }
        }
        
        public static string PageTypePreset_Devices {
            get {
                return ResourceManager.GetString("PageTypePreset_Devices", resourceCulture);
            }
        }
        
        public static string PageTypePreset_Photo {
            get {
                return ResourceManager.GetString("PageTypePreset_Photo", resourceCulture);
            }
        }
        
        public static string PageTypePreset_Print {
            get {
                return ResourceManager.GetString("PageTypePreset_Print", resourceCulture);
            }
        }
        
        public static string PageTypePreset_Print_PressReady {
            get {
                return ResourceManager.GetString("PageTypePreset_Print_PressReady", resourceCulture);
            }
        }
        
        public static string PageTypePreset_UserPresets {
            get {
                return ResourceManager.GetString("PageTypePreset_UserPresets", resourceCulture);
            }
        }
        
        public static string PageTypePreset_Web {
            get {
                return ResourceManager.GetString("PageTypePreset_Web", resourceCulture);
            }
        }
        
        public static string PaintFlyout_Text {
            get {
                return ResourceManager.GetString("PaintFlyout_Text", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_Automatic {
            get {
                return ResourceManager.GetString("PaletteType_Palette_Automatic", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_BlackWhite {
            get {
                return ResourceManager.GetString("PaletteType_Palette_BlackWhite", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_Grayscale {
            get {
                return ResourceManager.GetString("PaletteType_Palette_Grayscale", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_Mac {
            get {
                return ResourceManager.GetString("PaletteType_Palette_Mac", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_User {
            get {
                return ResourceManager.GetString("PaletteType_Palette_User", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_Web {
            get {
                return ResourceManager.GetString("PaletteType_Palette_Web", resourceCulture);
            }
        }
        
        public static string PaletteType_Palette_Windows {
            get {
                return ResourceManager.GetString("PaletteType_Palette_Windows", resourceCulture);
            }
        }
        
        public static string PanoramaWorkspace {
            get {
                return ResourceManager.GetString("PanoramaWorkspace", resourceCulture);
            }
        }
        
        public static string PanoramaWorkspace_ErrorTitle {
            get {
                return ResourceManager.GetString("PanoramaWorkspace_ErrorTitle", resourceCulture);
            }
        }
        
        public static string PanoramaWorkspace_ExitErrorMessage {
            get {
                return ResourceManager.GetString("PanoramaWorkspace_ExitErrorMessage", resourceCulture);
            }
        }
        
        public static string PaperSizeDefinedByDriver {
            get {
                return ResourceManager.GetString("PaperSizeDefinedByDriver", resourceCulture);
            }
        }
        
        public static string ParagraphPage_AddTabStopTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_AddTabStopTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_AlignBaselineGrid {
            get {
                return ResourceManager.GetString("ParagraphPage_AlignBaselineGrid", resourceCulture);
            }
        }
        
        public static string ParagraphPage_AutoRestartNumberingToolTip {
            get {
                return ResourceManager.GetString("ParagraphPage_AutoRestartNumberingToolTip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BaselineGrid {
            get {
                return ResourceManager.GetString("ParagraphPage_BaselineGrid", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletsAndNumbering {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletsAndNumbering", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeAlphaLower {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeAlphaLower", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeAlphaUpper {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeAlphaUpper", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeArabic {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeArabic", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeArabic2 {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeArabic2", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeArabic3 {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeArabic3", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeArabic4 {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeArabic4", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeBullet {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeBullet", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeNoList {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeNoList", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeRomanLower {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeRomanLower", resourceCulture);
            }
        }
        
        public static string ParagraphPage_BulletTypeRomanUpper {
            get {
                return ResourceManager.GetString("ParagraphPage_BulletTypeRomanUpper", resourceCulture);
            }
        }
        
        public static string ParagraphPage_CurrentLevel {
            get {
                return ResourceManager.GetString("ParagraphPage_CurrentLevel", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationBottom {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationBottom", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationCombineIdentical {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationCombineIdentical", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationFill {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationFill", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationFillEnabled {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationFillEnabled", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationIndent {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationIndent", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationIndentTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationIndentTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationLeft {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationLeft", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationLineStyle {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationLineStyle", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeTo {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeTo", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToAscent {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToAscent", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToBaseline {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToBaseline", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToCapHeight {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToCapHeight", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToColumn {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToColumn", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToDescent {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToDescent", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToIndents {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToIndents", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToText {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToText", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRelativeToXHeight {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRelativeToXHeight", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationRight {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationRight", resourceCulture);
            }
        }
        
        public static string ParagraphPage_Decorations {
            get {
                return ResourceManager.GetString("ParagraphPage_Decorations", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationsEnabled {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationsEnabled", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationStroke {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationStroke", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationTop {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationTop", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DecorationTransparency {
            get {
                return ResourceManager.GetString("ParagraphPage_DecorationTransparency", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DefaultTabStopTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DefaultTabStopTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DesiredLetterSpacingTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DesiredLetterSpacingTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DesiredWordSpacingTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DesiredWordSpacingTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapAlignLeftEdge {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapAlignLeftEdge", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapCharacters {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapCharacters", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapCharactersAuto {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapCharactersAuto", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapCharactersTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapCharactersTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapDistanceToText {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapDistanceToText", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapDistanceToTextTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapDistanceToTextTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapEnabled {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapEnabled", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapHeight {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapHeight", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapHeightTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapHeightTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCaps {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCaps", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapScaleForDescenders {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapScaleForDescenders", resourceCulture);
            }
        }
        
        public static string ParagraphPage_DropCapStyle {
            get {
                return ResourceManager.GetString("ParagraphPage_DropCapStyle", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FirstLineIndentTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_FirstLineIndentTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowKeepTogether {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowKeepTogether", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowKeepWithNext {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowKeepWithNext", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowKeepWithPrevious {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowKeepWithPrevious", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowLines {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowLines", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowOptions {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowOptions", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowPreventOrphans {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowPreventOrphans", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowPreventWidows {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowPreventWidows", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStart {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStart", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartAnywhere {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartAnywhere", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartNextColumn {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartNextColumn", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartNextEvenPage {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartNextEvenPage", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartNextFrame {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartNextFrame", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartNextOddPage {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartNextOddPage", resourceCulture);
            }
        }
        
        public static string ParagraphPage_FlowStartNextPage {
            get {
                return ResourceManager.GetString("ParagraphPage_FlowStartNextPage", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinLength {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinLength", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinLengthTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinLengthTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinPrefix {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinPrefix", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinPrefixTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinPrefixTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinSuffix {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinSuffix", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenateMinSuffixTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenateMinSuffixTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_Hyphenation {
            get {
                return ResourceManager.GetString("ParagraphPage_Hyphenation", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneCapitals {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneCapitals", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneCapitalsTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneCapitalsTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneColumnEnd {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneColumnEnd", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneColumnEndTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneColumnEndTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneParagraphEnd {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneParagraphEnd", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneParagraphEndTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneParagraphEndTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneRagged {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneRagged", resourceCulture);
            }
        }
        
        public static string ParagraphPage_HyphenationZoneRaggedTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_HyphenationZoneRaggedTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_IndentLevelTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_IndentLevelTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWords {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWords", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWordsEnabled {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWordsEnabled", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWordsEndCharacters {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWordsEndCharacters", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWordsMaxWords {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWordsMaxWords", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWordsMaxWordsTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWordsMaxWordsTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_InitialWordsStyle {
            get {
                return ResourceManager.GetString("ParagraphPage_InitialWordsStyle", resourceCulture);
            }
        }
        
        public static string ParagraphPage_Justification {
            get {
                return ResourceManager.GetString("ParagraphPage_Justification", resourceCulture);
            }
        }
        
        public static string ParagraphPage_LastLineOutdentTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_LastLineOutdentTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_Leading {
            get {
                return ResourceManager.GetString("ParagraphPage_Leading", resourceCulture);
            }
        }
        
        public static string ParagraphPage_LeftIndentTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_LeftIndentTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListAlignCentreToolTip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListAlignCentreToolTip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListAlignLeftToolTip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListAlignLeftToolTip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListAlignRightToolTip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListAlignRightToolTip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListFormatTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListFormatTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListInsert {
            get {
                return ResourceManager.GetString("ParagraphPage_ListInsert", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListLevel {
            get {
                return ResourceManager.GetString("ParagraphPage_ListLevel", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListLevelLabel {
            get {
                return ResourceManager.GetString("ParagraphPage_ListLevelLabel", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListName {
            get {
                return ResourceManager.GetString("ParagraphPage_ListName", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListNow {
            get {
                return ResourceManager.GetString("ParagraphPage_ListNow", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListNumberingGlobal {
            get {
                return ResourceManager.GetString("ParagraphPage_ListNumberingGlobal", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListStyle {
            get {
                return ResourceManager.GetString("ParagraphPage_ListStyle", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListTabstop {
            get {
                return ResourceManager.GetString("ParagraphPage_ListTabstop", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListTabStopIndentTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListTabStopIndentTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListText {
            get {
                return ResourceManager.GetString("ParagraphPage_ListText", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListType {
            get {
                return ResourceManager.GetString("ParagraphPage_ListType", resourceCulture);
            }
        }
        
        public static string ParagraphPage_ListTypeTooltip {
            get {
                return ResourceManager.GetString("ParagraphPage_ListTypeTooltip", resourceCulture);
            }
        }
        
        public static string ParagraphPage_MaxConsecutiveHyphens {
            get {
                return ResourceManager.GetString("ParagraphPage_MaxConsecutiveHyphens", resourceCulture);
            }
        }
    }
}
