namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string ProductKeyDialogTrialDaysRemainingLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialDaysRemainingLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialExpiredButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialExpiredButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialOverlay {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialOverlay", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialStarted {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialStarted", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialValidated {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialValidated", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalLicenceDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalLicenceDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalLicenceOSDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalLicenceOSDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalLicenceOverlay {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalLicenceOverlay", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalRegistrationHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalRegistrationHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalRegistrationSubHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalRegistrationSubHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUniversalRegistrationSuccess {
            get {
                return ResourceManager.GetString("ProductKeyDialogUniversalRegistrationSuccess", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogUseExistingLicenceButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogUseExistingLicenceButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogValidateButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogValidateButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWantToPurchaseLine1 {
            get {
                return ResourceManager.GetString("ProductKeyDialogWantToPurchaseLine1", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWantToPurchaseLine2 {
            get {
                return ResourceManager.GetString("ProductKeyDialogWantToPurchaseLine2", resourceCulture);
            }
        }
        
        public static string ProductKeyErrorDialog_HelpButton {
            get {
                return ResourceManager.GetString("ProductKeyErrorDialog_HelpButton", resourceCulture);
            }
        }
        
        public static string ProfileChooser_Format {
            get {
                return ResourceManager.GetString("ProfileChooser_Format", resourceCulture);
            }
        }
        
        public static string ProfileChooser_Profile {
            get {
                return ResourceManager.GetString("ProfileChooser_Profile", resourceCulture);
            }
        }
        
        public static string PuppetWarp_Angle {
            get {
                return ResourceManager.GetString("PuppetWarp_Angle", resourceCulture);
            }
        }
        
        public static string PuppetWarp_Density {
            get {
                return ResourceManager.GetString("PuppetWarp_Density", resourceCulture);
            }
        }
        
        public static string PuppetWarp_DensityFewer {
            get {
                return ResourceManager.GetString("PuppetWarp_DensityFewer", resourceCulture);
            }
        }
        
        public static string PuppetWarp_DensityMore {
            get {
                return ResourceManager.GetString("PuppetWarp_DensityMore", resourceCulture);
            }
        }
        
        public static string PuppetWarp_DensityNormal {
            get {
                return ResourceManager.GetString("PuppetWarp_DensityNormal", resourceCulture);
            }
        }
        
        public static string PuppetWarp_Expansion {
            get {
                return ResourceManager.GetString("PuppetWarp_Expansion", resourceCulture);
            }
        }
        
        public static string PuppetWarp_Mode {
            get {
                return ResourceManager.GetString("PuppetWarp_Mode", resourceCulture);
            }
        }
        
        public static string PuppetWarp_ModeDistort {
            get {
                return ResourceManager.GetString("PuppetWarp_ModeDistort", resourceCulture);
            }
        }
        
        public static string PuppetWarp_ModeNormal {
            get {
                return ResourceManager.GetString("PuppetWarp_ModeNormal", resourceCulture);
            }
        }
        
        public static string PuppetWarp_ModeRigid {
            get {
                return ResourceManager.GetString("PuppetWarp_ModeRigid", resourceCulture);
            }
        }
        
        public static string PuppetWarp_PinBackward {
            get {
                return ResourceManager.GetString("PuppetWarp_PinBackward", resourceCulture);
            }
        }
        
        public static string PuppetWarp_PinForward {
            get {
                return ResourceManager.GetString("PuppetWarp_PinForward", resourceCulture);
            }
        }
        
        public static string PuppetWarp_RemoveAll {
            get {
                return ResourceManager.GetString("PuppetWarp_RemoveAll", resourceCulture);
            }
        }
        
        public static string PuppetWarp_RemovePins {
            get {
                return ResourceManager.GetString("PuppetWarp_RemovePins", resourceCulture);
            }
        }
        
        public static string PuppetWarp_Rotate {
            get {
                return ResourceManager.GetString("PuppetWarp_Rotate", resourceCulture);
            }
        }
        
        public static string PuppetWarp_RotateAuto {
            get {
                return ResourceManager.GetString("PuppetWarp_RotateAuto", resourceCulture);
            }
        }
        
        public static string PuppetWarp_RotateFixed {
            get {
                return ResourceManager.GetString("PuppetWarp_RotateFixed", resourceCulture);
            }
        }
        
        public static string PuppetWarp_ShowMesh {
            get {
                return ResourceManager.GetString("PuppetWarp_ShowMesh", resourceCulture);
            }
        }
        
        public static string PurchaseError_Caption {
            get {
                return ResourceManager.GetString("PurchaseError_Caption", resourceCulture);
            }
        }
        
        public static string PurchaseError_Text {
            get {
                return ResourceManager.GetString("PurchaseError_Text", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_AutoColours {
            get {
                return ResourceManager.GetString("QuickAdjustment_AutoColours", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_AutoContrast {
            get {
                return ResourceManager.GetString("QuickAdjustment_AutoContrast", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_AutoLevels {
            get {
                return ResourceManager.GetString("QuickAdjustment_AutoLevels", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_AutoWhiteBalance {
            get {
                return ResourceManager.GetString("QuickAdjustment_AutoWhiteBalance", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Brightness {
            get {
                return ResourceManager.GetString("QuickAdjustment_Brightness", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Clarity {
            get {
                return ResourceManager.GetString("QuickAdjustment_Clarity", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Contrast {
            get {
                return ResourceManager.GetString("QuickAdjustment_Contrast", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Exposure {
            get {
                return ResourceManager.GetString("QuickAdjustment_Exposure", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Highlights {
            get {
                return ResourceManager.GetString("QuickAdjustment_Highlights", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Hue {
            get {
                return ResourceManager.GetString("QuickAdjustment_Hue", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_ResetTooltip {
            get {
                return ResourceManager.GetString("QuickAdjustment_ResetTooltip", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Saturation {
            get {
                return ResourceManager.GetString("QuickAdjustment_Saturation", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Shadows {
            get {
                return ResourceManager.GetString("QuickAdjustment_Shadows", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_Sharpness {
            get {
                return ResourceManager.GetString("QuickAdjustment_Sharpness", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_WhiteBalanceTemperature {
            get {
                return ResourceManager.GetString("QuickAdjustment_WhiteBalanceTemperature", resourceCulture);
            }
        }
        
        public static string QuickAdjustment_WhiteBalanceTint {
            get {
                return ResourceManager.GetString("QuickAdjustment_WhiteBalanceTint", resourceCulture);
            }
        }
        
        public static string QuickAdjustmentsPageShortTitle {
            get {
                return ResourceManager.GetString("QuickAdjustmentsPageShortTitle", resourceCulture);
            }
        }
        
        public static string QuickAdjustmentsPageTitle {
            get {
                return ResourceManager.GetString("QuickAdjustmentsPageTitle", resourceCulture);
            }
        }
        
        public static string QuickExport_HeightTooltip {
            get {
                return ResourceManager.GetString("QuickExport_HeightTooltip", resourceCulture);
            }
        }
        
        public static string QuickExport_ScaleTooltip {
            get {
                return ResourceManager.GetString("QuickExport_ScaleTooltip", resourceCulture);
            }
        }
        
        public static string QuickExport_WidthTooltip {
            get {
                return ResourceManager.GetString("QuickExport_WidthTooltip", resourceCulture);
            }
        }
        
        public static string QuickExportPageShortTitle {
            get {
                return ResourceManager.GetString("QuickExportPageShortTitle", resourceCulture);
            }
        }
        
        public static string QuickExportPageTitle {
            get {
                return ResourceManager.GetString("QuickExportPageTitle", resourceCulture);
            }
        }
        
        public static string QuickMask_Text {
            get {
                return ResourceManager.GetString("QuickMask_Text", resourceCulture);
            }
        }
        
        public static string QuickMaskPopup_Text {
            get {
                return ResourceManager.GetString("QuickMaskPopup_Text", resourceCulture);
            }
        }
        
        public static string Rasterise {
            get {
                return ResourceManager.GetString("Rasterise", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_PreserveLayerEffects {
            get {
                return ResourceManager.GetString("RasteriseDialog_PreserveLayerEffects", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_Bicubic {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_Bicubic", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_Bilinear {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_Bilinear", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_Lanczos3NonSeparable {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_Lanczos3NonSeparable", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_Lanczos3Separable {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_Lanczos3Separable", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_Mitchell {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_Mitchell", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_ResamplingMethod_NearestNeighbour {
            get {
                return ResourceManager.GetString("RasteriseDialog_ResamplingMethod_NearestNeighbour", resourceCulture);
            }
        }
        
        public static string RasteriseDialog_Title {
            get {
                return ResourceManager.GetString("RasteriseDialog_Title", resourceCulture);
            }
        }
        
        public static string RasterisePolicyType_All {
            get {
                return ResourceManager.GetString("RasterisePolicyType_All", resourceCulture);
            }
        }
        
        public static string RasterisePolicyType_None {
            get {
                return ResourceManager.GetString("RasterisePolicyType_None", resourceCulture);
            }
        }
        
        public static string RasterisePolicyType_Unsupported {
            get {
                return ResourceManager.GetString("RasterisePolicyType_Unsupported", resourceCulture);
            }
        }
        
        public static string RawReadoutText {
            get {
                return ResourceManager.GetString("RawReadoutText", resourceCulture);
            }
        }
        
        public static string ReadingOrderPage_CollapseAllArticlesLabel {
            get {
                return ResourceManager.GetString("ReadingOrderPage_CollapseAllArticlesLabel", resourceCulture);
            }
        }
        
        public static string ReadingOrderPage_CollapseSelectionLabel {
            get {
                return ResourceManager.GetString("ReadingOrderPage_CollapseSelectionLabel", resourceCulture);
            }
        }
        
        public static string ReadingOrderPage_ExpandAllArticlesLabel {
            get {
                return ResourceManager.GetString("ReadingOrderPage_ExpandAllArticlesLabel", resourceCulture);
            }
        }
        
        public static string ReadingOrderPage_Name {
            get {
                return ResourceManager.GetString("ReadingOrderPage_Name", resourceCulture);
            }
        }
        
        public static string ReadingOrderPageShortTitle {
            get {
                return ResourceManager.GetString("ReadingOrderPageShortTitle", resourceCulture);
            }
        }
        
        public static string ReadingOrderPageTitle {
            get {
                return ResourceManager.GetString("ReadingOrderPageTitle", resourceCulture);
            }
        }
        
        public static string RedChannelName {
            get {
                return ResourceManager.GetString("RedChannelName", resourceCulture);
            }
        }
        
        public static string RedsChannelName {
            get {
                return ResourceManager.GetString("RedsChannelName", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_AdjustmentBrush {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_AdjustmentBrush", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Background {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Background", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_BlackAndWhite {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_BlackAndWhite", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_BlackMatte {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_BlackMatte", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_BorderWidth {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_BorderWidth", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_ColourDecontamination {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_ColourDecontamination", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Feather {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Feather", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Foreground {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Foreground", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Mask {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Mask", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Matte {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Matte", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_MatteEdges {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_MatteEdges", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Mode {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Mode", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_NewLayer {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_NewLayer", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_NewLayerWithMask {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_NewLayerWithMask", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Output {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Output", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Overlay {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Overlay", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Preview {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Preview", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Ramp {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Ramp", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Selection {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Selection", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Smooth {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Smooth", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_TitleLabel {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_TitleLabel", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Transparent {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Transparent", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_WhiteMatte {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_WhiteMatte", resourceCulture);
            }
        }
        
        public static string RefineSelectionToolPanel_Width {
            get {
                return ResourceManager.GetString("RefineSelectionToolPanel_Width", resourceCulture);
            }
        }
        
        public static string RemoveAnchorToolTip {
            get {
                return ResourceManager.GetString("RemoveAnchorToolTip", resourceCulture);
            }
        }
        
        public static string RemoveArticleToolTip {
            get {
                return ResourceManager.GetString("RemoveArticleToolTip", resourceCulture);
            }
        }
        
        public static string RemoveHyperlinkToolTip {
            get {
                return ResourceManager.GetString("RemoveHyperlinkToolTip", resourceCulture);
            }
        }
        
        public static string RemoveRecentItem {
            get {
                return ResourceManager.GetString("RemoveRecentItem", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSampler {
            get {
                return ResourceManager.GetString("RemoveSelectedSampler", resourceCulture);
            }
        }
        
        public static string RenameArtboard_Caption {
            get {
                return ResourceManager.GetString("RenameArtboard_Caption", resourceCulture);
            }
        }
        
        public static string RenameArtboard_Title {
            get {
                return ResourceManager.GetString("RenameArtboard_Title", resourceCulture);
            }
        }
        
        public static string RenameFailure {
            get {
                return ResourceManager.GetString("RenameFailure", resourceCulture);
            }
        }
        
        public static string RenameLayer_Caption {
            get {
                return ResourceManager.GetString("RenameLayer_Caption", resourceCulture);
            }
        }
        
        public static string RenameLayer_Title {
            get {
                return ResourceManager.GetString("RenameLayer_Title", resourceCulture);
            }
        }
        
        public static string RenamePresetDialog_Caption {
            get {
                return ResourceManager.GetString("RenamePresetDialog_Caption", resourceCulture);
            }
        }
        
        public static string RenamePresetDialog_Title {
            get {
                return ResourceManager.GetString("RenamePresetDialog_Title", resourceCulture);
            }
        }
        
        public static string RendererInitialisationErrorCaption {
            get {
                return ResourceManager.GetString("RendererInitialisationErrorCaption", resourceCulture);
            }
        }
        
        public static string RendererInitialisationErrorDescription {
            get {
                return ResourceManager.GetString("RendererInitialisationErrorDescription", resourceCulture);
            }
        }
        
        public static string ReplacePresetDialog_Caption {
            get {
                return ResourceManager.GetString("ReplacePresetDialog_Caption", resourceCulture);
            }
        }
        
        public static string ReplacePresetDialog_Title {
            get {
                return ResourceManager.GetString("ReplacePresetDialog_Title", resourceCulture);
            }
        }
        
        public static string ReplacePresetDialog_Warning {
            get {
                return ResourceManager.GetString("ReplacePresetDialog_Warning", resourceCulture);
            }
        }
        
        public static string ResampleType_BicubicLabel {
            get {
                return ResourceManager.GetString("ResampleType_BicubicLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_BicubicToolTip {
            get {
                return ResourceManager.GetString("ResampleType_BicubicToolTip", resourceCulture);
            }
        }
        
        public static string ResampleType_BilinearLabel {
            get {
                return ResourceManager.GetString("ResampleType_BilinearLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_BilinearToolTip {
            get {
                return ResourceManager.GetString("ResampleType_BilinearToolTip", resourceCulture);
            }
        }
        
        public static string ResampleType_Lanczos3NonSeparableLabel {
            get {
                return ResourceManager.GetString("ResampleType_Lanczos3NonSeparableLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_Lanczos3NonSeparableToolTip {
            get {
                return ResourceManager.GetString("ResampleType_Lanczos3NonSeparableToolTip", resourceCulture);
            }
        }
        
        public static string ResampleType_Lanczos3SeparableLabel {
            get {
                return ResourceManager.GetString("ResampleType_Lanczos3SeparableLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_Lanczos3SeparableToolTip {
            get {
                return ResourceManager.GetString("ResampleType_Lanczos3SeparableToolTip", resourceCulture);
            }
        }
        
        public static string ResampleType_MitchellLabel {
            get {
                return ResourceManager.GetString("ResampleType_MitchellLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_MitchellToolTip {
            get {
                return ResourceManager.GetString("ResampleType_MitchellToolTip", resourceCulture);
            }
        }
        
        public static string ResampleType_NearestNeighbourLabel {
            get {
                return ResourceManager.GetString("ResampleType_NearestNeighbourLabel", resourceCulture);
            }
        }
        
        public static string ResampleType_NearestNeighbourToolTip {
            get {
                return ResourceManager.GetString("ResampleType_NearestNeighbourToolTip", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_AnchorToPageLabel {
            get {
                return ResourceManager.GetString("RescaleBehaviour_AnchorToPageLabel", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_AnchorToPageToolTip {
            get {
                return ResourceManager.GetString("RescaleBehaviour_AnchorToPageToolTip", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_AnchorToSpreadLabel {
            get {
                return ResourceManager.GetString("RescaleBehaviour_AnchorToSpreadLabel", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_AnchorToSpreadToolTip {
            get {
                return ResourceManager.GetString("RescaleBehaviour_AnchorToSpreadToolTip", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_RescaleLabel {
            get {
                return ResourceManager.GetString("RescaleBehaviour_RescaleLabel", resourceCulture);
            }
        }
        
        public static string RescaleBehaviour_RescaleToolTip {
            get {
                return ResourceManager.GetString("RescaleBehaviour_RescaleToolTip", resourceCulture);
            }
        }
        
        public static string ResetAbbreviations {
            get {
                return ResourceManager.GetString("ResetAbbreviations", resourceCulture);
            }
        }
        
        public static string ResetAdjustments {
            get {
                return ResourceManager.GetString("ResetAdjustments", resourceCulture);
            }
        }
        
        public static string ResetAssets {
            get {
                return ResourceManager.GetString("ResetAssets", resourceCulture);
            }
        }
        
        public static string ResetAutoCorrect {
            get {
                return ResourceManager.GetString("ResetAutoCorrect", resourceCulture);
            }
        }
        
        public static string ResetBrushes {
            get {
                return ResourceManager.GetString("ResetBrushes", resourceCulture);
            }
        }
        
        public static string ResetContentMigrationPrompt {
            get {
                return ResourceManager.GetString("ResetContentMigrationPrompt", resourceCulture);
            }
        }
        
        public static string ResetCrossReferencePresets {
            get {
                return ResourceManager.GetString("ResetCrossReferencePresets", resourceCulture);
            }
        }
        
        public static string ResetDevelopPresets {
            get {
                return ResourceManager.GetString("ResetDevelopPresets", resourceCulture);
            }
        }
        
        public static string ResetDocumentSpreadPresets {
            get {
                return ResourceManager.GetString("ResetDocumentSpreadPresets", resourceCulture);
            }
        }
        
        public static string ResetFileExportPresets {
            get {
                return ResourceManager.GetString("ResetFileExportPresets", resourceCulture);
            }
        }
        
        public static string ResetFillerText {
            get {
                return ResourceManager.GetString("ResetFillerText", resourceCulture);
            }
        }
        
        public static string ResetFills {
            get {
                return ResourceManager.GetString("ResetFills", resourceCulture);
            }
        }
        
        public static string ResetFontPickerText {
            get {
                return ResourceManager.GetString("ResetFontPickerText", resourceCulture);
            }
        }
        
        public static string ResetFontReplacements {
            get {
                return ResourceManager.GetString("ResetFontReplacements", resourceCulture);
            }
        }
        
        public static string ResetGenerations {
            get {
                return ResourceManager.GetString("ResetGenerations", resourceCulture);
            }
        }
        
        public static string ResetGridPresets {
            get {
                return ResourceManager.GetString("ResetGridPresets", resourceCulture);
            }
        }
        
        public static string ResetKeyboardShortcuts {
            get {
                return ResourceManager.GetString("ResetKeyboardShortcuts", resourceCulture);
            }
        }
        
        public static string ResetLensProfiles {
            get {
                return ResourceManager.GetString("ResetLensProfiles", resourceCulture);
            }
        }
        
        public static string ResetLiveMasks {
            get {
                return ResourceManager.GetString("ResetLiveMasks", resourceCulture);
            }
        }
        
        public static string ResetLocalisableStrings {
            get {
                return ResourceManager.GetString("ResetLocalisableStrings", resourceCulture);
            }
        }
        
        public static string ResetMacroLibrary {
            get {
                return ResourceManager.GetString("ResetMacroLibrary", resourceCulture);
            }
        }
        
        public static string ResetNotes {
            get {
                return ResourceManager.GetString("ResetNotes", resourceCulture);
            }
        }
        
        public static string ResetObjectStyles {
            get {
                return ResourceManager.GetString("ResetObjectStyles", resourceCulture);
            }
        }
        
        public static string ResetPanelLayout {
            get {
                return ResourceManager.GetString("ResetPanelLayout", resourceCulture);
            }
        }
        
        public static string ResetPreflight {
            get {
                return ResourceManager.GetString("ResetPreflight", resourceCulture);
            }
        }
        
        public static string ResetRecents {
            get {
                return ResourceManager.GetString("ResetRecents", resourceCulture);
            }
        }
        
        public static string ResetScriptsLibrary {
            get {
                return ResourceManager.GetString("ResetScriptsLibrary", resourceCulture);
            }
        }
        
        public static string ResetSnappingOptionsPresets {
            get {
                return ResourceManager.GetString("ResetSnappingOptionsPresets", resourceCulture);
            }
        }
        
        public static string ResetStudio {
            get {
                return ResourceManager.GetString("ResetStudio", resourceCulture);
            }
        }
        
        public static string ResetTableFormats {
            get {
                return ResourceManager.GetString("ResetTableFormats", resourceCulture);
            }
        }
        
        public static string ResetTextStyles {
            get {
                return ResourceManager.GetString("ResetTextStyles", resourceCulture);
            }
        }
        
        public static string ResetTitleExceptions {
            get {
                return ResourceManager.GetString("ResetTitleExceptions", resourceCulture);
            }
        }
        
        public static string ResetToneMapPresets {
            get {
                return ResourceManager.GetString("ResetToneMapPresets", resourceCulture);
            }
        }
        
        public static string ResetToolPresets {
            get {
                return ResourceManager.GetString("ResetToolPresets", resourceCulture);
            }
        }
        
        public static string ResetVisibilityOptions {
            get {
                return ResourceManager.GetString("ResetVisibilityOptions", resourceCulture);
            }
        }
        
        public static string ResetWebServicesData {
            get {
                return ResourceManager.GetString("ResetWebServicesData", resourceCulture);
            }
        }
        
        public static string ResizeCanvas_Title {
            get {
                return ResourceManager.GetString("ResizeCanvas_Title", resourceCulture);
            }
        }
        
        public static string ResizeDocument_Description {
            get {
                return ResourceManager.GetString("ResizeDocument_Description", resourceCulture);
            }
        }
        
        public static string ResizeDocument_DescriptionLabel {
            get {
                return ResourceManager.GetString("ResizeDocument_DescriptionLabel", resourceCulture);
            }
        }
        
        public static string ResizeDocument_DescriptionPixels {
            get {
                return ResourceManager.GetString("ResizeDocument_DescriptionPixels", resourceCulture);
            }
        }
        
        public static string ResizeDocument_Resize {
            get {
                return ResourceManager.GetString("ResizeDocument_Resize", resourceCulture);
            }
        }
        
        public static string ResizeDocument_Title {
            get {
                return ResourceManager.GetString("ResizeDocument_Title", resourceCulture);
            }
        }
        
        public static string ResizeDocumentResampleCheckboxLabel {
            get {
                return ResourceManager.GetString("ResizeDocumentResampleCheckboxLabel", resourceCulture);
            }
        }
        
        public static string ResizeDocumentResampleLabel {
            get {
                return ResourceManager.GetString("ResizeDocumentResampleLabel", resourceCulture);
            }
        }
        
        public static string ResizeDocumentSizeLabel {
            get {
                return ResourceManager.GetString("ResizeDocumentSizeLabel", resourceCulture);
            }
        }
        
        public static string ResizeDocumentUnitsLabel {
            get {
                return ResourceManager.GetString("ResizeDocumentUnitsLabel", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_2x {
            get {
                return ResourceManager.GetString("ResizePixelArt_2x", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_3x {
            get {
                return ResourceManager.GetString("ResizePixelArt_3x", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_4x {
            get {
                return ResourceManager.GetString("ResizePixelArt_4x", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_HQX {
            get {
                return ResourceManager.GetString("ResizePixelArt_HQX", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_Method {
            get {
                return ResourceManager.GetString("ResizePixelArt_Method", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_Size {
            get {
                return ResourceManager.GetString("ResizePixelArt_Size", resourceCulture);
            }
        }
        
        public static string ResizePixelArt_XBR {
            get {
                return ResourceManager.GetString("ResizePixelArt_XBR", resourceCulture);
            }
        }
        
        public static string ResizePixelArtDocument_Title {
            get {
                return ResourceManager.GetString("ResizePixelArtDocument_Title", resourceCulture);
            }
        }
    }
}
