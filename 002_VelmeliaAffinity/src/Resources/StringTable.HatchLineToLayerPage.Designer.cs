namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string HatchLine_ShiftLabel {
            get {
                return ResourceManager.GetString("HatchLine_ShiftLabel", resourceCulture);
            }
        }
        
        public static string HatchLine_XLabel {
            get {
                return ResourceManager.GetString("HatchLine_XLabel", resourceCulture);
            }
        }
        
        public static string HatchLine_YLabel {
            get {
                return ResourceManager.GetString("HatchLine_YLabel", resourceCulture);
            }
        }
        
        public static string HealFlyout_Text {
            get {
                return ResourceManager.GetString("HealFlyout_Text", resourceCulture);
            }
        }
        
        public static string Help_NoResultsFound {
            get {
                return ResourceManager.GetString("Help_NoResultsFound", resourceCulture);
            }
        }
        
        public static string Help_Title {
            get {
                return ResourceManager.GetString("Help_Title", resourceCulture);
            }
        }
        
        public static string HelpCannotStartCaption {
            get {
                return ResourceManager.GetString("HelpCannotStartCaption", resourceCulture);
            }
        }
        
        public static string HelpCannotStartMessage {
            get {
                return ResourceManager.GetString("HelpCannotStartMessage", resourceCulture);
            }
        }
        
        public static string HighlightsChannelName {
            get {
                return ResourceManager.GetString("HighlightsChannelName", resourceCulture);
            }
        }
        
        public static string Histogram_CoarseHistogramWarning {
            get {
                return ResourceManager.GetString("Histogram_CoarseHistogramWarning", resourceCulture);
            }
        }
        
        public static string HistogramPage_Max {
            get {
                return ResourceManager.GetString("HistogramPage_Max", resourceCulture);
            }
        }
        
        public static string HistogramPage_Min {
            get {
                return ResourceManager.GetString("HistogramPage_Min", resourceCulture);
            }
        }
        
        public static string HistogramPageShortTitle {
            get {
                return ResourceManager.GetString("HistogramPageShortTitle", resourceCulture);
            }
        }
        
        public static string HistogramPageTitle {
            get {
                return ResourceManager.GetString("HistogramPageTitle", resourceCulture);
            }
        }
        
        public static string HistoryPageShortTitle {
            get {
                return ResourceManager.GetString("HistoryPageShortTitle", resourceCulture);
            }
        }
        
        public static string HistoryPageSliderLabel {
            get {
                return ResourceManager.GetString("HistoryPageSliderLabel", resourceCulture);
            }
        }
        
        public static string HistoryPageTitle {
            get {
                return ResourceManager.GetString("HistoryPageTitle", resourceCulture);
            }
        }
        
        public static string HomeScreen_ConfirmTemplateFolderDelete_CantUndo {
            get {
                return ResourceManager.GetString("HomeScreen_ConfirmTemplateFolderDelete_CantUndo", resourceCulture);
            }
        }
        
        public static string HomeScreen_ConfirmTemplateFolderDelete_Prompt {
            get {
                return ResourceManager.GetString("HomeScreen_ConfirmTemplateFolderDelete_Prompt", resourceCulture);
            }
        }
        
        public static string HomeScreen_DocumentSettings_Label {
            get {
                return ResourceManager.GetString("HomeScreen_DocumentSettings_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_Favourites_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Favourites_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_Home_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Home_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_Learn_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Learn_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_New_Label {
            get {
                return ResourceManager.GetString("HomeScreen_New_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_NewDocumentTitle {
            get {
                return ResourceManager.GetString("HomeScreen_NewDocumentTitle", resourceCulture);
            }
        }
        
        public static string HomeScreen_Open_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Open_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_Presets_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Presets_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_RecentDocuments_Label {
            get {
                return ResourceManager.GetString("HomeScreen_RecentDocuments_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_Recents_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Recents_Label", resourceCulture);
            }
        }
        
        public static string HomeScreen_SeeMore_Button {
            get {
                return ResourceManager.GetString("HomeScreen_SeeMore_Button", resourceCulture);
            }
        }
        
        public static string HomeScreen_Templates_Label {
            get {
                return ResourceManager.GetString("HomeScreen_Templates_Label", resourceCulture);
            }
        }
        
        public static string HueRangeOverlaySetName {
            get {
                return ResourceManager.GetString("HueRangeOverlaySetName", resourceCulture);
            }
        }
        
        public static string Hyperlink_Anchor {
            get {
                return ResourceManager.GetString("Hyperlink_Anchor", resourceCulture);
            }
        }
        
        public static string Hyperlink_CharacterStyle {
            get {
                return ResourceManager.GetString("Hyperlink_CharacterStyle", resourceCulture);
            }
        }
        
        public static string Hyperlink_Email {
            get {
                return ResourceManager.GetString("Hyperlink_Email", resourceCulture);
            }
        }
        
        public static string Hyperlink_IncludeFileOnExport {
            get {
                return ResourceManager.GetString("Hyperlink_IncludeFileOnExport", resourceCulture);
            }
        }
        
        public static string Hyperlink_Page {
            get {
                return ResourceManager.GetString("Hyperlink_Page", resourceCulture);
            }
        }
        
        public static string Hyperlink_Path {
            get {
                return ResourceManager.GetString("Hyperlink_Path", resourceCulture);
            }
        }
        
        public static string Hyperlink_Target {
            get {
                return ResourceManager.GetString("Hyperlink_Target", resourceCulture);
            }
        }
        
        public static string Hyperlink_Type {
            get {
                return ResourceManager.GetString("Hyperlink_Type", resourceCulture);
            }
        }
        
        public static string Hyperlink_URL {
            get {
                return ResourceManager.GetString("Hyperlink_URL", resourceCulture);
            }
        }
        
        public static string HyperlinkContextMenu_ShowHyperlinks {
            get {
                return ResourceManager.GetString("HyperlinkContextMenu_ShowHyperlinks", resourceCulture);
            }
        }
        
        public static string HyperlinkContextMenu_ShowTargets {
            get {
                return ResourceManager.GetString("HyperlinkContextMenu_ShowTargets", resourceCulture);
            }
        }
        
        public static string HyperlinkPageShortTitle {
            get {
                return ResourceManager.GetString("HyperlinkPageShortTitle", resourceCulture);
            }
        }
        
        public static string HyperlinkPageTitle {
            get {
                return ResourceManager.GetString("HyperlinkPageTitle", resourceCulture);
            }
        }
        
        public static string HyperlinkProperties {
            get {
                return ResourceManager.GetString("HyperlinkProperties", resourceCulture);
            }
        }
        
        public static string HyperlinkSourceToolTip {
            get {
                return ResourceManager.GetString("HyperlinkSourceToolTip", resourceCulture);
            }
        }
        
        public static string HyperlinkTargetToolTip {
            get {
                return ResourceManager.GetString("HyperlinkTargetToolTip", resourceCulture);
            }
        }
        
        public static string HyperlinkType_Anchor {
            get {
                return ResourceManager.GetString("HyperlinkType_Anchor", resourceCulture);
            }
        }
        
        public static string HyperlinkType_Email {
            get {
                return ResourceManager.GetString("HyperlinkType_Email", resourceCulture);
            }
        }
        
        public static string HyperlinkType_File {
            get {
                return ResourceManager.GetString("HyperlinkType_File", resourceCulture);
            }
        }
        
        public static string HyperlinkType_Page {
            get {
                return ResourceManager.GetString("HyperlinkType_Page", resourceCulture);
            }
        }
        
        public static string HyperlinkType_URL {
            get {
                return ResourceManager.GetString("HyperlinkType_URL", resourceCulture);
            }
        }
        
        public static string ICMTypeApp_Label {
            get {
                return ResourceManager.GetString("ICMTypeApp_Label", resourceCulture);
            }
        }
        
        public static string ICMTypeApp_PerformedBy {
            get {
                return ResourceManager.GetString("ICMTypeApp_PerformedBy", resourceCulture);
            }
        }
        
        public static string ICMTypeApp_ToolTip {
            get {
                return ResourceManager.GetString("ICMTypeApp_ToolTip", resourceCulture);
            }
        }
        
        public static string ICMTypePrinter_Label {
            get {
                return ResourceManager.GetString("ICMTypePrinter_Label", resourceCulture);
            }
        }
        
        public static string ICMTypePrinter_PerformedBy {
            get {
                return ResourceManager.GetString("ICMTypePrinter_PerformedBy", resourceCulture);
            }
        }
        
        public static string ICMTypePrinter_ToolTip {
            get {
                return ResourceManager.GetString("ICMTypePrinter_ToolTip", resourceCulture);
            }
        }
        
        public static string ImportBrushesDialogFilter {
            get {
                return ResourceManager.GetString("ImportBrushesDialogFilter", resourceCulture);
            }
        }
        
        public static string ImportContent_ProgressCaption {
            get {
                return ResourceManager.GetString("ImportContent_ProgressCaption", resourceCulture);
            }
        }
        
        public static string ImportTableFormatsDialog_DocumentFormat {
            get {
                return ResourceManager.GetString("ImportTableFormatsDialog_DocumentFormat", resourceCulture);
            }
        }
        
        public static string ImportTableFormatsDialog_IncomingFormat {
            get {
                return ResourceManager.GetString("ImportTableFormatsDialog_IncomingFormat", resourceCulture);
            }
        }
        
        public static string ImportTableFormatsDialog_Title {
            get {
                return ResourceManager.GetString("ImportTableFormatsDialog_Title", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_Conflicts {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_Conflicts", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_DocumentStyle {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_DocumentStyle", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_IncomingName {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_IncomingName", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_IncomingStyle {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_IncomingStyle", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_RenameTo {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_RenameTo", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_Title {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_Title", resourceCulture);
            }
        }
        
        public static string ImportTextStylesDialog_Type {
            get {
                return ResourceManager.GetString("ImportTextStylesDialog_Type", resourceCulture);
            }
        }
        
        public static string Index_ParentTopic {
            get {
                return ResourceManager.GetString("Index_ParentTopic", resourceCulture);
            }
        }
        
        public static string Index_See {
            get {
                return ResourceManager.GetString("Index_See", resourceCulture);
            }
        }
        
        public static string Index_SortBy {
            get {
                return ResourceManager.GetString("Index_SortBy", resourceCulture);
            }
        }
        
        public static string Index_TopicName {
            get {
                return ResourceManager.GetString("Index_TopicName", resourceCulture);
            }
        }
        
        public static string IndexPage_AddCrossReference {
            get {
                return ResourceManager.GetString("IndexPage_AddCrossReference", resourceCulture);
            }
        }
        
        public static string IndexPage_AddTopic_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_AddTopic_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPage_AddTopicTitle {
            get {
                return ResourceManager.GetString("IndexPage_AddTopicTitle", resourceCulture);
            }
        }
        
        public static string IndexPage_AfterCrossReference {
            get {
                return ResourceManager.GetString("IndexPage_AfterCrossReference", resourceCulture);
            }
        }
        
        public static string IndexPage_AfterTopic {
            get {
                return ResourceManager.GetString("IndexPage_AfterTopic", resourceCulture);
            }
        }
        
        public static string IndexPage_AutoLanguage {
            get {
                return ResourceManager.GetString("IndexPage_AutoLanguage", resourceCulture);
            }
        }
        
        public static string IndexPage_BeforeCrossReferences {
            get {
                return ResourceManager.GetString("IndexPage_BeforeCrossReferences", resourceCulture);
            }
        }
        
        public static string IndexPage_BetweenItems {
            get {
                return ResourceManager.GetString("IndexPage_BetweenItems", resourceCulture);
            }
        }
        
        public static string IndexPage_BetweenRanges {
            get {
                return ResourceManager.GetString("IndexPage_BetweenRanges", resourceCulture);
            }
        }
        
        public static string IndexPage_Delete_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_Delete_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPage_EditTopicTitle {
            get {
                return ResourceManager.GetString("IndexPage_EditTopicTitle", resourceCulture);
            }
        }
        
        public static string IndexPage_EmptyTopic_Message {
            get {
                return ResourceManager.GetString("IndexPage_EmptyTopic_Message", resourceCulture);
            }
        }
        
        public static string IndexPage_EmptyTopic_Title {
            get {
                return ResourceManager.GetString("IndexPage_EmptyTopic_Title", resourceCulture);
            }
        }
        
        public static string IndexPage_ExpandCrossReferences {
            get {
                return ResourceManager.GetString("IndexPage_ExpandCrossReferences", resourceCulture);
            }
        }
        
        public static string IndexPage_Find_All {
            get {
                return ResourceManager.GetString("IndexPage_Find_All", resourceCulture);
            }
        }
        
        public static string IndexPage_Find_Done {
            get {
                return ResourceManager.GetString("IndexPage_Find_Done", resourceCulture);
            }
        }
        
        public static string IndexPage_GroupPageRanges {
            get {
                return ResourceManager.GetString("IndexPage_GroupPageRanges", resourceCulture);
            }
        }
        
        public static string IndexPage_IncludeSectionHeadings {
            get {
                return ResourceManager.GetString("IndexPage_IncludeSectionHeadings", resourceCulture);
            }
        }
        
        public static string IndexPage_InsertIndex_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_InsertIndex_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPage_InsertIndexMark {
            get {
                return ResourceManager.GetString("IndexPage_InsertIndexMark", resourceCulture);
            }
        }
        
        public static string IndexPage_InsertMarker_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_InsertMarker_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPage_InvalidParent_Message {
            get {
                return ResourceManager.GetString("IndexPage_InvalidParent_Message", resourceCulture);
            }
        }
        
        public static string IndexPage_InvalidParent_Title {
            get {
                return ResourceManager.GetString("IndexPage_InvalidParent_Title", resourceCulture);
            }
        }
        
        public static string IndexPage_MoreMenu_CollapseTopics {
            get {
                return ResourceManager.GetString("IndexPage_MoreMenu_CollapseTopics", resourceCulture);
            }
        }
        
        public static string IndexPage_MoreMenu_ExpandTopics {
            get {
                return ResourceManager.GetString("IndexPage_MoreMenu_ExpandTopics", resourceCulture);
            }
        }
        
        public static string IndexPage_MoreMenu_MergeTopicsFromFile {
            get {
                return ResourceManager.GetString("IndexPage_MoreMenu_MergeTopicsFromFile", resourceCulture);
            }
        }
        
        public static string IndexPage_MoreMenu_ShowTopics {
            get {
                return ResourceManager.GetString("IndexPage_MoreMenu_ShowTopics", resourceCulture);
            }
        }
        
        public static string IndexPage_MoreMenu_ShowTopicsAndReferences {
            get {
                return ResourceManager.GetString("IndexPage_MoreMenu_ShowTopicsAndReferences", resourceCulture);
            }
        }
        
        public static string IndexPage_MultipleIndexesError_Message {
            get {
                return ResourceManager.GetString("IndexPage_MultipleIndexesError_Message", resourceCulture);
            }
        }
        
        public static string IndexPage_MultipleIndexesError_Title {
            get {
                return ResourceManager.GetString("IndexPage_MultipleIndexesError_Title", resourceCulture);
            }
        }
        
        public static string IndexPage_Options {
            get {
                return ResourceManager.GetString("IndexPage_Options", resourceCulture);
            }
        }
        
        public static string IndexPage_OverrideStyle {
            get {
                return ResourceManager.GetString("IndexPage_OverrideStyle", resourceCulture);
            }
        }
        
        public static string IndexPage_SeeAlsoLabel {
            get {
                return ResourceManager.GetString("IndexPage_SeeAlsoLabel", resourceCulture);
            }
        }
        
        public static string IndexPage_SeeHeaderLabel {
            get {
                return ResourceManager.GetString("IndexPage_SeeHeaderLabel", resourceCulture);
            }
        }
        
        public static string IndexPage_SeeLabel {
            get {
                return ResourceManager.GetString("IndexPage_SeeLabel", resourceCulture);
            }
        }
        
        public static string IndexPage_Separator {
            get {
                return ResourceManager.GetString("IndexPage_Separator", resourceCulture);
            }
        }
        
        public static string IndexPage_ShowIndexMarks_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_ShowIndexMarks_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPage_TopicMenu_AddCrossReference {
            get {
                return ResourceManager.GetString("IndexPage_TopicMenu_AddCrossReference", resourceCulture);
            }
        }
        
        public static string IndexPage_TopicMenu_AddSubTopic {
            get {
                return ResourceManager.GetString("IndexPage_TopicMenu_AddSubTopic", resourceCulture);
            }
        }
        
        public static string IndexPage_TopicMenu_EditTopic {
            get {
                return ResourceManager.GetString("IndexPage_TopicMenu_EditTopic", resourceCulture);
            }
        }
        
        public static string IndexPage_TopicMenu_FindInDocument {
            get {
                return ResourceManager.GetString("IndexPage_TopicMenu_FindInDocument", resourceCulture);
            }
        }
        
        public static string IndexPage_UnknownCrossReference_Message {
            get {
                return ResourceManager.GetString("IndexPage_UnknownCrossReference_Message", resourceCulture);
            }
        }
        
        public static string IndexPage_UnknownCrossReference_Title {
            get {
                return ResourceManager.GetString("IndexPage_UnknownCrossReference_Title", resourceCulture);
            }
        }
        
        public static string IndexPage_UnknownParent_Message {
            get {
                return ResourceManager.GetString("IndexPage_UnknownParent_Message", resourceCulture);
            }
        }
        
        public static string IndexPage_UnknownParent_Title {
            get {
                return ResourceManager.GetString("IndexPage_UnknownParent_Title", resourceCulture);
            }
        }
        
        public static string IndexPage_UpdateIndex_Tooltip {
            get {
                return ResourceManager.GetString("IndexPage_UpdateIndex_Tooltip", resourceCulture);
            }
        }
        
        public static string IndexPageShortTitle {
            get {
                return ResourceManager.GetString("IndexPageShortTitle", resourceCulture);
            }
        }
        
        public static string IndexPageTitle {
            get {
                return ResourceManager.GetString("IndexPageTitle", resourceCulture);
            }
        }
        
        public static string InfoPage_Cursor_ToolTip {
            get {
                return ResourceManager.GetString("InfoPage_Cursor_ToolTip", resourceCulture);
            }
        }
        
        public static string InfoPage_Location_ToolTip {
            get {
                return ResourceManager.GetString("InfoPage_Location_ToolTip", resourceCulture);
            }
        }
        
        public static string InfoPage_Model_ToolTip {
            get {
                return ResourceManager.GetString("InfoPage_Model_ToolTip", resourceCulture);
            }
        }
        
        public static string InfoPageA {
            get {
                return ResourceManager.GetString("InfoPageA", resourceCulture);
            }
        }
        
        public static string InfoPageD {
            get {
                return ResourceManager.GetString("InfoPageD", resourceCulture);
            }
        }
        
        public static string InfoPageH {
            get {
                return ResourceManager.GetString("InfoPageH", resourceCulture);
            }
        }
        
        public static string InfoPageShortTitle {
            get {
                return ResourceManager.GetString("InfoPageShortTitle", resourceCulture);
            }
        }
        
        public static string InfoPageTitle {
            get {
                return ResourceManager.GetString("InfoPageTitle", resourceCulture);
            }
        }
        
        public static string InfoPageW {
            get {
                return ResourceManager.GetString("InfoPageW", resourceCulture);
            }
        }
        
        public static string InfoPageX {
            get {
                return ResourceManager.GetString("InfoPageX", resourceCulture);
            }
        }
        
        public static string InfoPageY {
            get {
                return ResourceManager.GetString("InfoPageY", resourceCulture);
            }
        }
        
        public static string Initialising {
            get {
                return ResourceManager.GetString("Initialising", resourceCulture);
            }
        }
        
        public static string InnerShadowEffectColourLabel {
            get {
                return ResourceManager.GetString("InnerShadowEffectColourLabel", resourceCulture);
            }
        }
        
        public static string InnerShadowEffectOffsetLabel {
            get {
                return ResourceManager.GetString("InnerShadowEffectOffsetLabel", resourceCulture);
            }
        }
        
        public static string InnerShadowEffectOpacityLabel {
            get {
                return ResourceManager.GetString("InnerShadowEffectOpacityLabel", resourceCulture);
            }
        }
        
        public static string InnerShadowEffectRadiusLabel {
            get {
                return ResourceManager.GetString("InnerShadowEffectRadiusLabel", resourceCulture);
            }
        }
        
        public static string InsertAnchor {
            get {
                return ResourceManager.GetString("InsertAnchor", resourceCulture);
            }
        }
        
        public static string InsertCrossReferenceCommand_ContextMenu {
            get {
                return ResourceManager.GetString("InsertCrossReferenceCommand_ContextMenu", resourceCulture);
            }
        }
        
        public static string InsertFieldMenuMore {
            get {
                return ResourceManager.GetString("InsertFieldMenuMore", resourceCulture);
            }
        }
        
        public static string InsertionTargetGroup_Text {
            get {
                return ResourceManager.GetString("InsertionTargetGroup_Text", resourceCulture);
            }
        }
        
        public static string InsertMasterPages_TitleLabel {
            get {
                return ResourceManager.GetString("InsertMasterPages_TitleLabel", resourceCulture);
            }
        }
        
        public static string InsertTextFileError {
            get {
                return ResourceManager.GetString("InsertTextFileError", resourceCulture);
            }
        }
        
        public static string InsertTextFileErrorCaption {
            get {
                return ResourceManager.GetString("InsertTextFileErrorCaption", resourceCulture);
            }
        }
        
        public static string IntentAbsoluteColourimetric_Label {
            get {
                return ResourceManager.GetString("IntentAbsoluteColourimetric_Label", resourceCulture);
            }
        }
        
        public static string IntentAbsoluteColourimetric_ToolTip {
            get {
                return ResourceManager.GetString("IntentAbsoluteColourimetric_ToolTip", resourceCulture);
            }
        }
        
        public static string IntentPerceptual_Label {
            get {
                return ResourceManager.GetString("IntentPerceptual_Label", resourceCulture);
            }
        }
        
        public static string IntentPerceptual_ToolTip {
            get {
                return ResourceManager.GetString("IntentPerceptual_ToolTip", resourceCulture);
            }
        }
        
        public static string IntentRelativeColourimetric_Label {
            get {
                return ResourceManager.GetString("IntentRelativeColourimetric_Label", resourceCulture);
            }
        }
        
        public static string IntentRelativeColourimetric_ToolTip {
            get {
                return ResourceManager.GetString("IntentRelativeColourimetric_ToolTip", resourceCulture);
            }
        }
        
        public static string IntentSaturation_Label {
            get {
                return ResourceManager.GetString("IntentSaturation_Label", resourceCulture);
            }
        }
        
        public static string IntentSaturation_ToolTip {
            get {
                return ResourceManager.GetString("IntentSaturation_ToolTip", resourceCulture);
            }
        }
        
        public static string ItemNameDialog_NameLabel {
            get {
                return ResourceManager.GetString("ItemNameDialog_NameLabel", resourceCulture);
            }
        }
        
        public static string Label_32Bit {
            get {
                return ResourceManager.GetString("Label_32Bit", resourceCulture);
            }
        }
        
        public static string LayerEditorColourLabel {
            get {
                return ResourceManager.GetString("LayerEditorColourLabel", resourceCulture);
            }
        }
        
        public static string LayerEditorNameLabel {
            get {
                return ResourceManager.GetString("LayerEditorNameLabel", resourceCulture);
            }
        }
        
        public static string LayerEffectsDialog_FillOpacity {
            get {
                return ResourceManager.GetString("LayerEffectsDialog_FillOpacity", resourceCulture);
            }
        }
        
        public static string LayerEffectsDialog_ScaleWithObject {
            get {
                return ResourceManager.GetString("LayerEffectsDialog_ScaleWithObject", resourceCulture);
            }
        }
        
        public static string LayerEffectsDialog_TitleLabel {
            get {
                return ResourceManager.GetString("LayerEffectsDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_3DLUT_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_3DLUT_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_BlackWhite_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_BlackWhite_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_BrightnessContrast_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_BrightnessContrast_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_ChannelMixer_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_ChannelMixer_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_ColourBalance_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_ColourBalance_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Curves_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Curves_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Exposure_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Exposure_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_GradientMap_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_GradientMap_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_HSL_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_HSL_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Invert_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Invert_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_LensFilter_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_LensFilter_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Levels_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Levels_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Normals_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Normals_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_OCIO_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_OCIO_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Posterise_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Posterise_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Recolour_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Recolour_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_SaturationHueCurves_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_SaturationHueCurves_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_SelectiveColour_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_SelectiveColour_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_ShadowsHighlights_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_ShadowsHighlights_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_SoftProof_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_SoftProof_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_SplitToning_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_SplitToning_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Threshold_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Threshold_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_ToneCompression_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_ToneCompression_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_ToneStretch_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_ToneStretch_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_Vibrance_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_Vibrance_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adjustment_WhiteBalance_Text {
            get {
                return ResourceManager.GetString("LayerPage_Adjustment_WhiteBalance_Text", resourceCulture);
            }
        }
        
        public static string LayerPage_Adorner_ApplyToLayer {
            get {
                return ResourceManager.GetString("LayerPage_Adorner_ApplyToLayer", resourceCulture);
            }
        }
        
        public static string LayerPage_Adorner_BlendGroup {
            get {
                return ResourceManager.GetString("LayerPage_Adorner_BlendGroup", resourceCulture);
            }
        }
        
        public static string LayerPage_Adorner_ClippingMask {
            get {
                return ResourceManager.GetString("LayerPage_Adorner_ClippingMask", resourceCulture);
            }
        }
        
        public static string LayerPage_Adorner_PlaceInside {
            get {
                return ResourceManager.GetString("LayerPage_Adorner_PlaceInside", resourceCulture);
            }
        }
        
        public static string LayerPage_ContextMenu_AutoScroll {
            get {
                return ResourceManager.GetString("LayerPage_ContextMenu_AutoScroll", resourceCulture);
            }
        }
        
        public static string LayerPage_ContextMenu_AutoThumbnails {
            get {
                return ResourceManager.GetString("LayerPage_ContextMenu_AutoThumbnails", resourceCulture);
            }
        }
        
        public static string LayerPage_ContextMenu_CheckerboardThumbnails {
            get {
                return ResourceManager.GetString("LayerPage_ContextMenu_CheckerboardThumbnails", resourceCulture);
            }
        }
        
        public static string LayerPage_ContextMenu_DarkThumbnails {
            get {
                return ResourceManager.GetString("LayerPage_ContextMenu_DarkThumbnails", resourceCulture);
            }
        }
    }
}
