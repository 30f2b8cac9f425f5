namespace Velmelia.Affinity.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringTable {
        
        public static string ExportDocumentDialog_ClipTransparency {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_ClipTransparency", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_ConvertClips {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_ConvertClips", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_DocumentTooLarge {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_DocumentTooLarge", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_DocumentWillBeRasterised {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_DocumentWillBeRasterised", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_DontExportHidden {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_DontExportHidden", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_EnhancedWindowsMetafile {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_EnhancedWindowsMetafile", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_EstimatedFileSize {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_EstimatedFileSize", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Export {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Export", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_ExportArea {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_ExportArea", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Gradients {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Gradients", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_JpegWarning {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_JpegWarning", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_LayerEffects {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_LayerEffects", resourceCulture);
            }
        }

        public static string ExportDocumentDialog_Lines {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Lines", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Lossless {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Lossless", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_NothingWillBeRasterised {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_NothingWillBeRasterised", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PageDPI {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PageDPI", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PageHeight {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PageHeight", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PageWidth {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PageWidth", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PluginWarning {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PluginWarning", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PngWarning {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PngWarning", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PostscriptLevel {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PostscriptLevel", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Preset {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Preset", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PreviewButton {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PreviewButton", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Progressive {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Progressive", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PsdStrategy_Accuracy {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PsdStrategy_Accuracy", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PsdStrategy_Editability {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PsdStrategy_Editability", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_PsdWarning {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_PsdWarning", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Quality {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Quality", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_RasterDPI {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_RasterDPI", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_RasterDPIToolTip {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_RasterDPIToolTip", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Rasterise {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Rasterise", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_RasteriseNone {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_RasteriseNone", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Resample {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Resample", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_SaveAffinityLayers {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_SaveAffinityLayers", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Size {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Size", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_SomeAreasWillBeApproximated {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_SomeAreasWillBeApproximated", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_SomeAreasWillBeRasterised {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_SomeAreasWillBeRasterised", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_StrategyEditability {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_StrategyEditability", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_StrategySize {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_StrategySize", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_TextAsCurves {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_TextAsCurves", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_TgaWarning {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_TgaWarning", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Title {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Title", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_WindowsMetafile {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_WindowsMetafile", resourceCulture);
            }
        }
        
        public static string ExportDocumentPreviewDialog_GeneratingPreviewErrorLabel {
            get {
                return ResourceManager.GetString("ExportDocumentPreviewDialog_GeneratingPreviewErrorLabel", resourceCulture);
            }
        }
        
        public static string ExportDocumentPreviewDialog_GeneratingPreviewLabel {
            get {
                return ResourceManager.GetString("ExportDocumentPreviewDialog_GeneratingPreviewLabel", resourceCulture);
            }
        }
        
        public static string ExportDocumentPreviewDialog_NoPreviewAvailableLabel {
            get {
                return ResourceManager.GetString("ExportDocumentPreviewDialog_NoPreviewAvailableLabel", resourceCulture);
            }
        }
        
        public static string ExportDocumentPreviewDialog_Title {
            get {
                return ResourceManager.GetString("ExportDocumentPreviewDialog_Title", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription {
            get {
                return ResourceManager.GetString("ExportFilterDescription", resourceCulture);
            }
        }
        
        public static string ExportIncludeToggleButtonToolTip {
            get {
                return ResourceManager.GetString("ExportIncludeToggleButtonToolTip", resourceCulture);
            }
        }
        
        public static string ExportItem_CreateExportSetup_Caption {
            get {
                return ResourceManager.GetString("ExportItem_CreateExportSetup_Caption", resourceCulture);
            }
        }
        
        public static string ExportItem_CreateExportSetup_Default {
            get {
                return ResourceManager.GetString("ExportItem_CreateExportSetup_Default", resourceCulture);
            }
        }
        
        public static string ExportItem_CreateExportSetup_Title {
            get {
                return ResourceManager.GetString("ExportItem_CreateExportSetup_Title", resourceCulture);
            }
        }
        
        public static string ExportItem_DeleteExportSetup_Caption {
            get {
                return ResourceManager.GetString("ExportItem_DeleteExportSetup_Caption", resourceCulture);
            }
        }
        
        public static string ExportItem_DeleteExportSetup_Title {
            get {
                return ResourceManager.GetString("ExportItem_DeleteExportSetup_Title", resourceCulture);
            }
        }
        
        public static string ExportItem_ExportSetupNameUsed_Caption {
            get {
                return ResourceManager.GetString("ExportItem_ExportSetupNameUsed_Caption", resourceCulture);
            }
        }
        
        public static string ExportItem_ExportSetupNameUsed_Title {
            get {
                return ResourceManager.GetString("ExportItem_ExportSetupNameUsed_Title", resourceCulture);
            }
        }
        
        public static string ExportItem_RenameExportSetup_Caption {
            get {
                return ResourceManager.GetString("ExportItem_RenameExportSetup_Caption", resourceCulture);
            }
        }
        
        public static string ExportItem_RenameExportSetup_Title {
            get {
                return ResourceManager.GetString("ExportItem_RenameExportSetup_Title", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_AddExportFormatMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_AddExportFormatMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_AddExportFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_AddExportFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_BatchBuilderLabel {
            get {
                return ResourceManager.GetString("ExportItemsPage_BatchBuilderLabel", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_BatchBuilderLabelToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_BatchBuilderLabelToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_BatchBuilderToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_BatchBuilderToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_BuilderLabel {
            get {
                return ResourceManager.GetString("ExportItemsPage_BuilderLabel", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_CopyExportFormatMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_CopyExportFormatMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_CopyExportFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_CopyExportFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_CopyExportSetupMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_CopyExportSetupMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_CopyExportSetupToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_CopyExportSetupToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_CreateExportSetupMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_CreateExportSetupMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_DeleteExportSetupMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_DeleteExportSetupMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_ExportSetupToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_ExportSetupToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Item_Default {
            get {
                return ResourceManager.GetString("ExportItemsPage_Item_Default", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Item_EmptySubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Item_EmptySubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Item_InvalidSubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Item_InvalidSubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Item_ProhibitedCharacter {
            get {
                return ResourceManager.GetString("ExportItemsPage_Item_ProhibitedCharacter", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Item_ProhibitedSubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Item_ProhibitedSubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_PathLabel {
            get {
                return ResourceManager.GetString("ExportItemsPage_PathLabel", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_RenameExportSetupMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_RenameExportSetupMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_ReplaceExportFormatMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_ReplaceExportFormatMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_ReplaceExportFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_ReplaceExportFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_ReplaceExportSetupMenuItem {
            get {
                return ResourceManager.GetString("ExportItemsPage_ReplaceExportSetupMenuItem", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_ReplaceExportSetupToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPage_ReplaceExportSetupToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_BadRoot {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_BadRoot", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_Default {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_Default", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_EmptySubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_EmptySubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_InvalidSubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_InvalidSubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_ProhibitedCharacter {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_ProhibitedCharacter", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_Scale_ProhibitedSubstring {
            get {
                return ResourceManager.GetString("ExportItemsPage_Scale_ProhibitedSubstring", resourceCulture);
            }
        }
        
        public static string ExportItemsPage_SlicePresetLabel {
            get {
                return ResourceManager.GetString("ExportItemsPage_SlicePresetLabel", resourceCulture);
            }
        }
        
        public static string ExportItemsPageAddFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageAddFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageAddScaleToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageAddScaleToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageContinuousButton {
            get {
                return ResourceManager.GetString("ExportItemsPageContinuousButton", resourceCulture);
            }
        }
        
        public static string ExportItemsPageContinuousToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageContinuousToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageDeleteFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageDeleteFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageDeleteScaleToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageDeleteScaleToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageEditorExtensionTextBoxToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageEditorExtensionTextBoxToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageEditorFilenameTextBoxToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageEditorFilenameTextBoxToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageEditorPrefixTextBoxToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageEditorPrefixTextBoxToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageEditorSuffixTextBoxToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageEditorSuffixTextBoxToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportAllFormatsToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageExportAllFormatsToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportFormatToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageExportFormatToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportItemToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageExportItemToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportScaleFilenameBad {
            get {
                return ResourceManager.GetString("ExportItemsPageExportScaleFilenameBad", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportScaleFilenameDuplicate {
            get {
                return ResourceManager.GetString("ExportItemsPageExportScaleFilenameDuplicate", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportScaleToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageExportScaleToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportSelectedSliceButton {
            get {
                return ResourceManager.GetString("ExportItemsPageExportSelectedSliceButton", resourceCulture);
            }
        }
        
        public static string ExportItemsPageExportSelectedSliceToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageExportSelectedSliceToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageFuncToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageFuncToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageIncludeInExportCheckToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageIncludeInExportCheckToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageInlineOverlay {
            get {
                return ResourceManager.GetString("ExportItemsPageInlineOverlay", resourceCulture);
            }
        }
        
        public static string ExportItemsPageItemToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageItemToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPagePathEditorToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPagePathEditorToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageQuickConfigToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageQuickConfigToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageRemoveSliceToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageRemoveSliceToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageScaleEditorToolTip {
            get {
                return ResourceManager.GetString("ExportItemsPageScaleEditorToolTip", resourceCulture);
            }
        }
        
        public static string ExportItemsPageShortTitle {
            get {
                return ResourceManager.GetString("ExportItemsPageShortTitle", resourceCulture);
            }
        }
        
        public static string ExportItemsPageTitle {
            get {
                return ResourceManager.GetString("ExportItemsPageTitle", resourceCulture);
            }
        }
        
        public static string ExportLayerPageCreateExportableChildToolTip {
            get {
                return ResourceManager.GetString("ExportLayerPageCreateExportableChildToolTip", resourceCulture);
            }
        }
        
        public static string ExportLayerPageCreateExportableLabel {
            get {
                return ResourceManager.GetString("ExportLayerPageCreateExportableLabel", resourceCulture);
            }
        }
        
        public static string ExportLayerPageCreateExportableParentToolTip {
            get {
                return ResourceManager.GetString("ExportLayerPageCreateExportableParentToolTip", resourceCulture);
            }
        }
        
        public static string ExportLayerPageCreateExportableToolTip {
            get {
                return ResourceManager.GetString("ExportLayerPageCreateExportableToolTip", resourceCulture);
            }
        }
        
        public static string ExportLayerPageShortTitle {
            get {
                return ResourceManager.GetString("ExportLayerPageShortTitle", resourceCulture);
            }
        }
        
        public static string ExportLayerPageTitle {
            get {
                return ResourceManager.GetString("ExportLayerPageTitle", resourceCulture);
            }
        }
        
        public static string ExportListConflictDialog_CautionToolTip {
            get {
                return ResourceManager.GetString("ExportListConflictDialog_CautionToolTip", resourceCulture);
            }
        }
        
        public static string ExportListConflictDialog_FolderToolTip {
            get {
                return ResourceManager.GetString("ExportListConflictDialog_FolderToolTip", resourceCulture);
            }
        }
        
        public static string ExportListConflictDialog_MultiToolTip {
            get {
                return ResourceManager.GetString("ExportListConflictDialog_MultiToolTip", resourceCulture);
            }
        }
        
        public static string ExportListConflictDialog_SecurityToolTip {
            get {
                return ResourceManager.GetString("ExportListConflictDialog_SecurityToolTip", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_CancelButton {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_CancelButton", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_NewItemsOnlyButton {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_NewItemsOnlyButton", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_OKButton {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_OKButton", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_SubTitleLine1 {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_SubTitleLine1", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_SubTitleLine2 {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_SubTitleLine2", resourceCulture);
            }
        }
        
        public static string ExportListConflictsDialog_TitleLabel {
            get {
                return ResourceManager.GetString("ExportListConflictsDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string ExportLUT_3dl {
            get {
                return ResourceManager.GetString("ExportLUT_3dl", resourceCulture);
            }
        }
        
        public static string ExportLUT_csp {
            get {
                return ResourceManager.GetString("ExportLUT_csp", resourceCulture);
            }
        }
        
        public static string ExportLUT_Cube {
            get {
                return ResourceManager.GetString("ExportLUT_Cube", resourceCulture);
            }
        }
        
        public static string ExportLUT_Export {
            get {
                return ResourceManager.GetString("ExportLUT_Export", resourceCulture);
            }
        }
        
        public static string ExportLUT_Format {
            get {
                return ResourceManager.GetString("ExportLUT_Format", resourceCulture);
            }
        }
        
        public static string ExportLUT_LoadPreviewImage {
            get {
                return ResourceManager.GetString("ExportLUT_LoadPreviewImage", resourceCulture);
            }
        }
        
        public static string ExportLUT_look {
            get {
                return ResourceManager.GetString("ExportLUT_look", resourceCulture);
            }
        }
        
        public static string ExportLUT_Preview {
            get {
                return ResourceManager.GetString("ExportLUT_Preview", resourceCulture);
            }
        }
        
        public static string ExportLUT_Quality {
            get {
                return ResourceManager.GetString("ExportLUT_Quality", resourceCulture);
            }
        }
        
        public static string ExportLUT_Title {
            get {
                return ResourceManager.GetString("ExportLUT_Title", resourceCulture);
            }
        }
        
        public static string ExportLUTDialog_Title {
            get {
                return ResourceManager.GetString("ExportLUTDialog_Title", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_EditMode_DocumentLabel {
            get {
                return ResourceManager.GetString("ExportOptionsPage_EditMode_DocumentLabel", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_EditMode_SelectionLabel {
            get {
                return ResourceManager.GetString("ExportOptionsPage_EditMode_SelectionLabel", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_FileFormat {
            get {
                return ResourceManager.GetString("ExportOptionsPage_FileFormat", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_ISBNOverlay {
            get {
                return ResourceManager.GetString("ExportOptionsPage_ISBNOverlay", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_Mode_DocumentToolTip {
            get {
                return ResourceManager.GetString("ExportOptionsPage_Mode_DocumentToolTip", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_Mode_SelectionToolTip {
            get {
                return ResourceManager.GetString("ExportOptionsPage_Mode_SelectionToolTip", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_ModeLabel {
            get {
                return ResourceManager.GetString("ExportOptionsPage_ModeLabel", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_MultipleValuesToolTip {
            get {
                return ResourceManager.GetString("ExportOptionsPage_MultipleValuesToolTip", resourceCulture);
            }
        }
        
        public static string ExportOptionsPage_Preset {
            get {
                return ResourceManager.GetString("ExportOptionsPage_Preset", resourceCulture);
            }
        }
        
        public static string ExportOptionsPageShortTitle {
            get {
                return ResourceManager.GetString("ExportOptionsPageShortTitle", resourceCulture);
            }
        }
        
        public static string ExportOptionsPageTitle {
            get {
                return ResourceManager.GetString("ExportOptionsPageTitle", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadApplyDrawingScale {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadApplyDrawingScale", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadBitmapFillBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadBitmapFillBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadBitmapStrokeBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadBitmapStrokeBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadDashedBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadDashedBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadGradientFillBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadGradientFillBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadGradientStrokeBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadGradientStrokeBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadLayerBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadLayerBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadOverweightBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadOverweightBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadPressureBehaviour {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadPressureBehaviour", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadScaleDashPatterns {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadScaleDashPatterns", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AcadVersion {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AcadVersion", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AllowJpegCompression {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AllowJpegCompression", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_AllowRelativeCoords {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_AllowRelativeCoords", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_CicpFullRangeSwitch {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_CicpFullRangeSwitch", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_CicpPrimaries {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_CicpPrimaries", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_CicpTransfer {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_CicpTransfer", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ClipTransparency {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ClipTransparency", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ConvertClips {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ConvertClips", resourceCulture);
            }
        }
    }
}
