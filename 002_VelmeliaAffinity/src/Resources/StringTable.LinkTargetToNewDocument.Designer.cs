#pragma warning disable 1591

namespace Velmelia.Affinity.Resources {
    
    public partial class StringTable {

        public static string LinkTarget_MutableRasterInterface_ToolTip {
            get {
                return ResourceManager.GetString("LinkTarget_MutableRasterInterface_ToolTip", resourceCulture);
            }
        }

        public static string LinkTarget_Next {
            get {
                return ResourceManager.GetString("LinkTarget_Next", resourceCulture);
            }
        }

        public static string LinkTarget_Previous {
            get {
                return ResourceManager.GetString("LinkTarget_Previous", resourceCulture);
            }
        }

        public static string LinkTarget_ShapeInterface {
            get {
                return ResourceManager.GetString("LinkTarget_ShapeInterface", resourceCulture);
            }
        }

        public static string LinkTarget_ShapeInterface_ToolTip {
            get {
                return ResourceManager.GetString("LinkTarget_ShapeInterface_ToolTip", resourceCulture);
            }
        }

        public static string LinkTarget_StoryInterface {
            get {
                return ResourceManager.GetString("LinkTarget_StoryInterface", resourceCulture);
            }
        }

        public static string LinkTarget_StoryInterface_ToolTip {
            get {
                return ResourceManager.GetString("LinkTarget_StoryInterface_ToolTip", resourceCulture);
            }
        }

        public static string LinkTarget_TransformInterface {
            get {
                return ResourceManager.GetString("LinkTarget_TransformInterface", resourceCulture);
            }
        }

        public static string LinkTarget_TransformInterface_ToolTip {
            get {
                return ResourceManager.GetString("LinkTarget_TransformInterface_ToolTip", resourceCulture);
            }
        }

        public static string LinkTarget_Unlink {
            get {
                return ResourceManager.GetString("LinkTarget_Unlink", resourceCulture);
            }
        }

        public static string LinkTarget_VisibilityInterface {
            get {
                return ResourceManager.GetString("LinkTarget_VisibilityInterface", resourceCulture);
            }
        }

        public static string LinkTarget_VisibilityInterface_ToolTip {
            get {
                return ResourceManager.GetString("LinkTarget_VisibilityInterface_ToolTip", resourceCulture);
            }
        }

        public static string LiquifyMaskGroup_Text {
            get {
                return ResourceManager.GetString("LiquifyMaskGroup_Text", resourceCulture);
            }
        }

        public static string LiquifyMeshGroup_Text {
            get {
                return ResourceManager.GetString("LiquifyMeshGroup_Text", resourceCulture);
            }
        }

        public static string LiquifyWorkspace {
            get {
                return ResourceManager.GetString("LiquifyWorkspace", resourceCulture);
            }
        }

        public static string LiquifyWorkspace_EnterErrorMessage {
            get {
                return ResourceManager.GetString("LiquifyWorkspace_EnterErrorMessage", resourceCulture);
            }
        }

        public static string LiquifyWorkspace_EnterRasteriseMessage {
            get {
                return ResourceManager.GetString("LiquifyWorkspace_EnterRasteriseMessage", resourceCulture);
            }
        }

        public static string LiquifyWorkspace_EnterRasteriseMultipleMessage {
            get {
                return ResourceManager.GetString("LiquifyWorkspace_EnterRasteriseMultipleMessage", resourceCulture);
            }
        }

        public static string LiquifyWorkspace_ErrorTitle {
            get {
                return ResourceManager.GetString("LiquifyWorkspace_ErrorTitle", resourceCulture);
            }
        }

        public static string LiquifyWorkspace_ExitErrorMessage {
            get {
                return ResourceManager.GetString("LiquifyWorkspace_ExitErrorMessage", resourceCulture);
            }
        }

        public static string LiveBandpassRangeMaskTitle {
            get {
                return ResourceManager.GetString("LiveBandpassRangeMaskTitle", resourceCulture);
            }
        }

        public static string LiveFilter_DeleteButton {
            get {
                return ResourceManager.GetString("LiveFilter_DeleteButton", resourceCulture);
            }
        }

        public static string LiveFilter_MergeButton {
            get {
                return ResourceManager.GetString("LiveFilter_MergeButton", resourceCulture);
            }
        }

        public static string LiveFilter_PreserveAlphaCheckbox {
            get {
                return ResourceManager.GetString("LiveFilter_PreserveAlphaCheckbox", resourceCulture);
            }
        }

        public static string LiveFilter_ResetButton {
            get {
                return ResourceManager.GetString("LiveFilter_ResetButton", resourceCulture);
            }
        }

        public static string LiveHueRangeMaskTitle {
            get {
                return ResourceManager.GetString("LiveHueRangeMaskTitle", resourceCulture);
            }
        }

        public static string LiveIntensityRangeMaskTitle {
            get {
                return ResourceManager.GetString("LiveIntensityRangeMaskTitle", resourceCulture);
            }
        }

        public static string LiveMaskTitle {
            get {
                return ResourceManager.GetString("LiveMaskTitle", resourceCulture);
            }
        }

        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }

        public static string LoadingFonts {
            get {
                return ResourceManager.GetString("LoadingFonts", resourceCulture);
            }
        }

        public static string LoadingImage {
            get {
                return ResourceManager.GetString("LoadingImage", resourceCulture);
            }
        }

        public static string LoadingImagesFormat {
            get {
                return ResourceManager.GetString("LoadingImagesFormat", resourceCulture);
            }
        }

        public static string LoadingItem {
            get {
                return ResourceManager.GetString("LoadingItem", resourceCulture);
            }
        }

        public static string LoadingItemsFormat {
            get {
                return ResourceManager.GetString("LoadingItemsFormat", resourceCulture);
            }
        }

        public static string LoadShortcutsFail_Caption {
            get {
                return ResourceManager.GetString("LoadShortcutsFail_Caption", resourceCulture);
            }
        }

        public static string LoadShortcutsFail_Title {
            get {
                return ResourceManager.GetString("LoadShortcutsFail_Title", resourceCulture);
            }
        }

        public static string LocationPageShortTitle {
            get {
                return ResourceManager.GetString("LocationPageShortTitle", resourceCulture);
            }
        }

        public static string LuminosityRangeOverlaySetName {
            get {
                return ResourceManager.GetString("LuminosityRangeOverlaySetName", resourceCulture);
            }
        }

        public static string LUT3DName {
            get {
                return ResourceManager.GetString("LUT3DName", resourceCulture);
            }
        }

        public static string LUT3DPoints {
            get {
                return ResourceManager.GetString("LUT3DPoints", resourceCulture);
            }
        }

        public static string LUT3DPrecision {
            get {
                return ResourceManager.GetString("LUT3DPrecision", resourceCulture);
            }
        }

        public static string MacroPropertyNameDialog_Text {
            get {
                return ResourceManager.GetString("MacroPropertyNameDialog_Text", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignBottomLeftLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignBottomLeftLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignBottomRightLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignBottomRightLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignCenterLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignCenterLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignInheritLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignInheritLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignTopLeftLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignTopLeftLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_AlignTopRightLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_AlignTopRightLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_ScaleInheritLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_ScaleInheritLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_ScaleMaxFitLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_ScaleMaxFitLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_ScaleMinFitLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_ScaleMinFitLabel", resourceCulture);
            }
        }

        public static string MacroScaleMode_ScaleStretchLabel {
            get {
                return ResourceManager.GetString("MacroScaleMode_ScaleStretchLabel", resourceCulture);
            }
        }

        public static string MagentasChannelName {
            get {
                return ResourceManager.GetString("MagentasChannelName", resourceCulture);
            }
        }

        public static string Margins_Bottom {
            get {
                return ResourceManager.GetString("Margins_Bottom", resourceCulture);
            }
        }

        public static string Margins_Left {
            get {
                return ResourceManager.GetString("Margins_Left", resourceCulture);
            }
        }

        public static string Margins_Right {
            get {
                return ResourceManager.GetString("Margins_Right", resourceCulture);
            }
        }

        public static string Margins_Title {
            get {
                return ResourceManager.GetString("Margins_Title", resourceCulture);
            }
        }

        public static string Margins_Top {
            get {
                return ResourceManager.GetString("Margins_Top", resourceCulture);
            }
        }

        public static string MarginsDialogTitle {
            get {
                return ResourceManager.GetString("MarginsDialogTitle", resourceCulture);
            }
        }

        public static string MarqueeFlyout_Text {
            get {
                return ResourceManager.GetString("MarqueeFlyout_Text", resourceCulture);
            }
        }

        public static string MasterChannelName {
            get {
                return ResourceManager.GetString("MasterChannelName", resourceCulture);
            }
        }

        public static string MasterOverlaySetName {
            get {
                return ResourceManager.GetString("MasterOverlaySetName", resourceCulture);
            }
        }

        public static string MasterPlacement_Anchor {
            get {
                return ResourceManager.GetString("MasterPlacement_Anchor", resourceCulture);
            }
        }

        public static string MasterPlacement_Destination {
            get {
                return ResourceManager.GetString("MasterPlacement_Destination", resourceCulture);
            }
        }

        public static string MasterPlacement_ScaleLineStyles {
            get {
                return ResourceManager.GetString("MasterPlacement_ScaleLineStyles", resourceCulture);
            }
        }

        public static string MasterPlacement_Scaling {
            get {
                return ResourceManager.GetString("MasterPlacement_Scaling", resourceCulture);
            }
        }

        public static string MasterPlacement_ScalingFill {
            get {
                return ResourceManager.GetString("MasterPlacement_ScalingFill", resourceCulture);
            }
        }

        public static string MasterPlacement_ScalingNone {
            get {
                return ResourceManager.GetString("MasterPlacement_ScalingNone", resourceCulture);
            }
        }

        public static string MasterPlacement_ScalingUniform {
            get {
                return ResourceManager.GetString("MasterPlacement_ScalingUniform", resourceCulture);
            }
        }

        public static string MasterPlacement_ScalingUniformToFill {
            get {
                return ResourceManager.GetString("MasterPlacement_ScalingUniformToFill", resourceCulture);
            }
        }

        public static string MasterPlacement_Source {
            get {
                return ResourceManager.GetString("MasterPlacement_Source", resourceCulture);
            }
        }

        public static string MasterPlacement_Title {
            get {
                return ResourceManager.GetString("MasterPlacement_Title", resourceCulture);
            }
        }

        public static string MatteToolPanel_Title {
            get {
                return ResourceManager.GetString("MatteToolPanel_Title", resourceCulture);
            }
        }

        public static string MemoryStatus_Critical {
            get {
                return ResourceManager.GetString("MemoryStatus_Critical", resourceCulture);
            }
        }

        public static string MemoryStatus_Disaster {
            get {
                return ResourceManager.GetString("MemoryStatus_Disaster", resourceCulture);
            }
        }

        public static string MemoryStatus_Moderate {
            get {
                return ResourceManager.GetString("MemoryStatus_Moderate", resourceCulture);
            }
        }

        public static string MemoryStatus_Nominal {
            get {
                return ResourceManager.GetString("MemoryStatus_Nominal", resourceCulture);
            }
        }

        public static string MemoryStatus_Severe {
            get {
                return ResourceManager.GetString("MemoryStatus_Severe", resourceCulture);
            }
        }

        public static string MergeDocument_AddPages {
            get {
                return ResourceManager.GetString("MergeDocument_AddPages", resourceCulture);
            }
        }

        public static string MergeDocument_AddPagesFromFile {
            get {
                return ResourceManager.GetString("MergeDocument_AddPagesFromFile", resourceCulture);
            }
        }

        public static string MergeDocument_AfterItem {
            get {
                return ResourceManager.GetString("MergeDocument_AfterItem", resourceCulture);
            }
        }

        public static string MergeDocument_AfterLastPageItem {
            get {
                return ResourceManager.GetString("MergeDocument_AfterLastPageItem", resourceCulture);
            }
        }

        public static string MergeDocument_AllPages {
            get {
                return ResourceManager.GetString("MergeDocument_AllPages", resourceCulture);
            }
        }

        public static string MergeDocument_BeforeItem {
            get {
                return ResourceManager.GetString("MergeDocument_BeforeItem", resourceCulture);
            }
        }

        public static string MergeDocument_Error_SourcePages {
            get {
                return ResourceManager.GetString("MergeDocument_Error_SourcePages", resourceCulture);
            }
        }

        public static string MergeDocument_Error_TargetPages {
            get {
                return ResourceManager.GetString("MergeDocument_Error_TargetPages", resourceCulture);
            }
        }

        public static string MergeDocument_Error_Title {
            get {
                return ResourceManager.GetString("MergeDocument_Error_Title", resourceCulture);
            }
        }

        public static string MergeDocument_IgnoreInitiaSection {
            get {
                return ResourceManager.GetString("MergeDocument_IgnoreInitiaSection", resourceCulture);
            }
        }

        public static string MergeDocument_IgnoreUnusedTextStyles {
            get {
                return ResourceManager.GetString("MergeDocument_IgnoreUnusedTextStyles", resourceCulture);
            }
        }

        public static string MergeDocument_PageNumbers {
            get {
                return ResourceManager.GetString("MergeDocument_PageNumbers", resourceCulture);
            }
        }

        public static string MergeDocument_Pages {
            get {
                return ResourceManager.GetString("MergeDocument_Pages", resourceCulture);
            }
        }

        public static string MergeDocument_PagesItem {
            get {
                return ResourceManager.GetString("MergeDocument_PagesItem", resourceCulture);
            }
        }

        public static string MergeDocument_PagesOrSection {
            get {
                return ResourceManager.GetString("MergeDocument_PagesOrSection", resourceCulture);
            }
        }

        public static string MergeDocument_ReplacingItem {
            get {
                return ResourceManager.GetString("MergeDocument_ReplacingItem", resourceCulture);
            }
        }

        public static string MergeDocument_Section {
            get {
                return ResourceManager.GetString("MergeDocument_Section", resourceCulture);
            }
        }

        public static string MergeDocument_SectionItem {
            get {
                return ResourceManager.GetString("MergeDocument_SectionItem", resourceCulture);
            }
        }

        public static string MessageDialogAlwaysButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogAlwaysButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogApplyToAll {
            get {
                return ResourceManager.GetString("MessageDialogApplyToAll", resourceCulture);
            }
        }

        public static string MessageDialogCancelButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogCancelButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogCloseButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogCloseButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogDownloadButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogDownloadButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogNeverButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogNeverButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogNoButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogNoButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogOKButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogOKButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogRetryButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogRetryButtonLabel", resourceCulture);
            }
        }

        public static string MessageDialogYesButtonLabel {
            get {
                return ResourceManager.GetString("MessageDialogYesButtonLabel", resourceCulture);
            }
        }

        public static string MidtonesChannelName {
            get {
                return ResourceManager.GetString("MidtonesChannelName", resourceCulture);
            }
        }

        public static string ModelPickerDialog_AIQuality {
            get {
                return ResourceManager.GetString("ModelPickerDialog_AIQuality", resourceCulture);
            }
        }

        public static string ModifierAlt {
            get {
                return ResourceManager.GetString("ModifierAlt", resourceCulture);
            }
        }

        public static string ModifierBackspace {
            get {
                return ResourceManager.GetString("ModifierBackspace", resourceCulture);
            }
        }

        public static string ModifierClick {
            get {
                return ResourceManager.GetString("ModifierClick", resourceCulture);
            }
        }

        public static string ModifierControl {
            get {
                return ResourceManager.GetString("ModifierControl", resourceCulture);
            }
        }

        public static string ModifierDoubleClick {
            get {
                return ResourceManager.GetString("ModifierDoubleClick", resourceCulture);
            }
        }

        public static string ModifierDrag {
            get {
                return ResourceManager.GetString("ModifierDrag", resourceCulture);
            }
        }

        public static string ModifierEscape {
            get {
                return ResourceManager.GetString("ModifierEscape", resourceCulture);
            }
        }

        public static string ModifierHold {
            get {
                return ResourceManager.GetString("ModifierHold", resourceCulture);
            }
        }

        public static string ModifierPrimary {
            get {
                return ResourceManager.GetString("ModifierPrimary", resourceCulture);
            }
        }

        public static string ModifierQuaternary {
            get {
                return ResourceManager.GetString("ModifierQuaternary", resourceCulture);
            }
        }

        public static string ModifierReturn {
            get {
                return ResourceManager.GetString("ModifierReturn", resourceCulture);
            }
        }

        public static string ModifierRightClick {
            get {
                return ResourceManager.GetString("ModifierRightClick", resourceCulture);
            }
        }

        public static string ModifierRightMouse {
            get {
                return ResourceManager.GetString("ModifierRightMouse", resourceCulture);
            }
        }

        public static string ModifierSecondary {
            get {
                return ResourceManager.GetString("ModifierSecondary", resourceCulture);
            }
        }

        public static string ModifierShift {
            get {
                return ResourceManager.GetString("ModifierShift", resourceCulture);
            }
        }

        public static string ModifierSpace {
            get {
                return ResourceManager.GetString("ModifierSpace", resourceCulture);
            }
        }

        public static string ModifierTertiary {
            get {
                return ResourceManager.GetString("ModifierTertiary", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Alignment {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Alignment", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Centre {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Centre", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Circular {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Circular", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Inside {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Inside", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Outside {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Outside", resourceCulture);
            }
        }

        public static string ModifySelectionToolPanel_Radius {
            get {
                return ResourceManager.GetString("ModifySelectionToolPanel_Radius", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Bands {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Bands", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Contrast {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Contrast", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Delta {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Delta", resourceCulture);
            }
        }

        public static string MultiBandSharpen_HardBlend {
            get {
                return ResourceManager.GetString("MultiBandSharpen_HardBlend", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Method {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Method", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Method_FineDetail {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Method_FineDetail", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Method_Standard {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Method_Standard", resourceCulture);
            }
        }

        public static string MultiBandSharpen_Radius {
            get {
                return ResourceManager.GetString("MultiBandSharpen_Radius", resourceCulture);
            }
        }

        public static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }

        public static string NameWithCategoriesDialog_CategoryLabel {
            get {
                return ResourceManager.GetString("NameWithCategoriesDialog_CategoryLabel", resourceCulture);
            }
        }

        public static string NameWithCategoriesDialog_NameLabel {
            get {
                return ResourceManager.GetString("NameWithCategoriesDialog_NameLabel", resourceCulture);
            }
        }

        public static string Navigator_Add {
            get {
                return ResourceManager.GetString("Navigator_Add", resourceCulture);
            }
        }

        public static string Navigator_Advanced {
            get {
                return ResourceManager.GetString("Navigator_Advanced", resourceCulture);
            }
        }

        public static string Navigator_Delete {
            get {
                return ResourceManager.GetString("Navigator_Delete", resourceCulture);
            }
        }

        public static string Navigator_Rename {
            get {
                return ResourceManager.GetString("Navigator_Rename", resourceCulture);
            }
        }

        public static string NavigatorPageShortTitle {
            get {
                return ResourceManager.GetString("NavigatorPageShortTitle", resourceCulture);
            }
        }

        public static string NavigatorPageSliderLabel {
            get {
                return ResourceManager.GetString("NavigatorPageSliderLabel", resourceCulture);
            }
        }

        public static string NavigatorPageTitle {
            get {
                return ResourceManager.GetString("NavigatorPageTitle", resourceCulture);
            }
        }

        public static string NeutralsChannelName {
            get {
                return ResourceManager.GetString("NeutralsChannelName", resourceCulture);
            }
        }

        public static string NewDocument_HoursAgo {
            get {
                return ResourceManager.GetString("NewDocument_HoursAgo", resourceCulture);
            }
        }

        public static string NewDocument_JustNow {
            get {
                return ResourceManager.GetString("NewDocument_JustNow", resourceCulture);
            }
        }

        public static string NewDocument_MinutesAgo {
            get {
                return ResourceManager.GetString("NewDocument_MinutesAgo", resourceCulture);
            }
        }

        public static string NewDocument_OneHourAgo {
            get {
                return ResourceManager.GetString("NewDocument_OneHourAgo", resourceCulture);
            }
        }

        public static string NewDocumentDialog_ActualSizeZoomLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ActualSizeZoomLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_ActualSizeZoomToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ActualSizeZoomToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_AddFolderLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_AddFolderLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_AffinityStoreFolderLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_AffinityStoreFolderLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_All {
            get {
                return ResourceManager.GetString("NewDocumentDialog_All", resourceCulture);
            }
        }

        public static string NewDocumentDialog_AppleWatchLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_AppleWatchLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_AppleWatchToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_AppleWatchToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_BleedTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_BleedTabLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_BleedTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_BleedTabToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_ColourTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ColourTabLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_ColourTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ColourTabToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DefaultLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DefaultLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DefaultToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DefaultToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DimensionsTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DimensionsTabLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DimensionsTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DimensionsTabToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DocumentCreate {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DocumentCreate", resourceCulture);
            }
        }

        public static string NewDocumentDialog_DocumentSummaryFacingPagesLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_DocumentSummaryFacingPagesLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_EditTemplateLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_EditTemplateLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_EditTemplateToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_EditTemplateToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_Favourites {
            get {
                return ResourceManager.GetString("NewDocumentDialog_Favourites", resourceCulture);
            }
        }

        public static string NewDocumentDialog_Folders {
            get {
                return ResourceManager.GetString("NewDocumentDialog_Folders", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadMiniLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadMiniLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadMiniToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadMiniToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadRetinaLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadRetinaLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadRetinaToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadRetinaToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPadToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPadToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhoneLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhoneLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhonePlusLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhonePlusLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhonePlusToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhonePlusToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhoneToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhoneToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhoneXLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhoneXLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_iPhoneXToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_iPhoneXToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_LayoutTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_LayoutTabLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_LayoutTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_LayoutTabToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MarginsTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MarginsTabLabel", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MarginsTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MarginsTabToolTip", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_AddPreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_AddPreset", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_AddPresetCategory {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_AddPresetCategory", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_CustomisePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_CustomisePreset", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_DeleteCategory {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_DeleteCategory", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_DeletePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_DeletePreset", resourceCulture);
            }
        }

        public static string NewDocumentDialog_MenuItem_RenameCategory {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_RenameCategory", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
