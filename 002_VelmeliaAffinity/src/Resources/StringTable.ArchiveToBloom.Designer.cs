namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string ArchiveBrokenFutureVersionTitle {
            get {
                return ResourceManager.GetString("ArchiveBrokenFutureVersionTitle", resourceCulture);
            }
        }
        
        public static string ArchiveBrokenNotAllowedMessage {
            get {
                return ResourceManager.GetString("ArchiveBrokenNotAllowedMessage", resourceCulture);
            }
        }
        
        public static string ArchiveBrokenNotAllowedTitle {
            get {
                return ResourceManager.GetString("ArchiveBrokenNotAllowedTitle", resourceCulture);
            }
        }
        
        public static string ArchiveBrokenPermissionDeniedMessage {
            get {
                return ResourceManager.GetString("ArchiveBrokenPermissionDeniedMessage", resourceCulture);
            }
        }
        
        public static string ArchiveBrokenPermissionDeniedTitle {
            get {
                return ResourceManager.GetString("ArchiveBrokenPermissionDeniedTitle", resourceCulture);
            }
        }
        
        public static string Artboard {
            get {
                return ResourceManager.GetString("Artboard", resourceCulture);
            }
        }
        
        public static string ArticleSourceToolTip {
            get {
                return ResourceManager.GetString("ArticleSourceToolTip", resourceCulture);
            }
        }
        
        public static string Assets_CreateCategory_Caption {
            get {
                return ResourceManager.GetString("Assets_CreateCategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_CreateCategory_Default {
            get {
                return ResourceManager.GetString("Assets_CreateCategory_Default", resourceCulture);
            }
        }
        
        public static string Assets_CreateCategory_Title {
            get {
                return ResourceManager.GetString("Assets_CreateCategory_Title", resourceCulture);
            }
        }
        
        public static string Assets_CreateSubcategory_Caption {
            get {
                return ResourceManager.GetString("Assets_CreateSubcategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_CreateSubcategory_Default {
            get {
                return ResourceManager.GetString("Assets_CreateSubcategory_Default", resourceCulture);
            }
        }
        
        public static string Assets_CreateSubcategory_Title {
            get {
                return ResourceManager.GetString("Assets_CreateSubcategory_Title", resourceCulture);
            }
        }
        
        public static string Assets_DeleteAsset_Caption {
            get {
                return ResourceManager.GetString("Assets_DeleteAsset_Caption", resourceCulture);
            }
        }
        
        public static string Assets_DeleteAsset_Description {
            get {
                return ResourceManager.GetString("Assets_DeleteAsset_Description", resourceCulture);
            }
        }
        
        public static string Assets_DeleteCategory_Caption {
            get {
                return ResourceManager.GetString("Assets_DeleteCategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_DeleteCategory_Description {
            get {
                return ResourceManager.GetString("Assets_DeleteCategory_Description", resourceCulture);
            }
        }
        
        public static string Assets_DeleteSubcategory_Caption {
            get {
                return ResourceManager.GetString("Assets_DeleteSubcategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_DeleteSubcategory_Description {
            get {
                return ResourceManager.GetString("Assets_DeleteSubcategory_Description", resourceCulture);
            }
        }
        
        public static string Assets_ImportAssets {
            get {
                return ResourceManager.GetString("Assets_ImportAssets", resourceCulture);
            }
        }
        
        public static string Assets_NewAssetSubcategoryDefaultName {
            get {
                return ResourceManager.GetString("Assets_NewAssetSubcategoryDefaultName", resourceCulture);
            }
        }
        
        public static string Assets_RenameAsset_Caption {
            get {
                return ResourceManager.GetString("Assets_RenameAsset_Caption", resourceCulture);
            }
        }
        
        public static string Assets_RenameAsset_Title {
            get {
                return ResourceManager.GetString("Assets_RenameAsset_Title", resourceCulture);
            }
        }
        
        public static string Assets_RenameCategory_Caption {
            get {
                return ResourceManager.GetString("Assets_RenameCategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_RenameCategory_Title {
            get {
                return ResourceManager.GetString("Assets_RenameCategory_Title", resourceCulture);
            }
        }
        
        public static string Assets_RenameSubcategory_Caption {
            get {
                return ResourceManager.GetString("Assets_RenameSubcategory_Caption", resourceCulture);
            }
        }
        
        public static string Assets_RenameSubcategory_Title {
            get {
                return ResourceManager.GetString("Assets_RenameSubcategory_Title", resourceCulture);
            }
        }
        
        public static string Assets_ThisDocumentContainsEmbeddedAssets {
            get {
                return ResourceManager.GetString("Assets_ThisDocumentContainsEmbeddedAssets", resourceCulture);
            }
        }
        
        public static string Assets_ThisDocumentContainsNewerEmbeddedAssets {
            get {
                return ResourceManager.GetString("Assets_ThisDocumentContainsNewerEmbeddedAssets", resourceCulture);
            }
        }
        
        public static string AssignICCProfile_TitleLabel {
            get {
                return ResourceManager.GetString("AssignICCProfile_TitleLabel", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddAdjustmentToSelectionAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddAdjustmentToSelectionAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddAdjustmentToSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddAdjustmentToSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddAdjustmentToSelectionAction_None {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddAdjustmentToSelectionAction_None", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddFilterToSelectionAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddFilterToSelectionAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddFilterToSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddFilterToSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddFilterToSelectionAction_None {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddFilterToSelectionAction_None", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddMaskToSelectionAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddMaskToSelectionAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddMaskToSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddMaskToSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AddMaskToSelectionAction_None {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AddMaskToSelectionAction_None", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_Alert_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_Alert_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_AutoUndo_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_AutoUndo_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_BrushTipSharingAction_All {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_BrushTipSharingAction_All", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_BrushTipSharingAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_BrushTipSharingAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_BrushTipSharingAction_None {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_BrushTipSharingAction_None", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_BrushTipSharingAction_Smart {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_BrushTipSharingAction_Smart", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Rasterise {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DeleteSelectionFromImageNodeAction_Rasterise", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DevelopAssistantButton_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DevelopAssistantButton_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Rasterise {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_DuplicateSelectionFromImageNodeAction_Rasterise", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_EffectOnVectorSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_EffectOnVectorSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_EffectOnVectorSelectionAction_Rasterise {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_EffectOnVectorSelectionAction_Rasterise", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_Enable_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_Enable_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_EraseFromVectorSelectionAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_EraseFromVectorSelectionAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_EraseFromVectorSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_EraseFromVectorSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_EraseFromVectorSelectionAction_Rasterise {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_EraseFromVectorSelectionAction_Rasterise", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_OtherBrushOnVectorSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_OtherBrushOnVectorSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_OtherBrushOnVectorSelectionAction_Rasterise {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_OtherBrushOnVectorSelectionAction_Rasterise", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_PaintOnNoSelectionAction_Create {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_PaintOnNoSelectionAction_Create", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_PaintOnNoSelectionAction_Label {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_PaintOnNoSelectionAction_Label", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_TakeNoAction {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_TakeNoAction", resourceCulture);
            }
        }
        
        public static string AssistantManagerDialog_TitleLabel {
            get {
                return ResourceManager.GetString("AssistantManagerDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string AstroRemoveBackground_Method {
            get {
                return ResourceManager.GetString("AstroRemoveBackground_Method", resourceCulture);
            }
        }
        
        public static string AstroRemoveBackground_Method_Auto {
            get {
                return ResourceManager.GetString("AstroRemoveBackground_Method_Auto", resourceCulture);
            }
        }
        
        public static string AstroRemoveBackground_Method_Manual {
            get {
                return ResourceManager.GetString("AstroRemoveBackground_Method_Manual", resourceCulture);
            }
        }
        
        public static string AstroStarSeparationTool_Balance {
            get {
                return ResourceManager.GetString("AstroStarSeparationTool_Balance", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Colour {
            get {
                return ResourceManager.GetString("AstroStretchTool_Colour", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Compression {
            get {
                return ResourceManager.GetString("AstroStretchTool_Compression", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Contrast {
            get {
                return ResourceManager.GetString("AstroStretchTool_Contrast", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_HDR {
            get {
                return ResourceManager.GetString("AstroStretchTool_HDR", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Method {
            get {
                return ResourceManager.GetString("AstroStretchTool_Method", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Method_Arcsinh {
            get {
                return ResourceManager.GetString("AstroStretchTool_Method_Arcsinh", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Method_Logarithmic {
            get {
                return ResourceManager.GetString("AstroStretchTool_Method_Logarithmic", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Method_Neutral {
            get {
                return ResourceManager.GetString("AstroStretchTool_Method_Neutral", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Method_Punchy {
            get {
                return ResourceManager.GetString("AstroStretchTool_Method_Punchy", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_NeutraliseBackgroundColourCast {
            get {
                return ResourceManager.GetString("AstroStretchTool_NeutraliseBackgroundColourCast", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_RemoveBackground {
            get {
                return ResourceManager.GetString("AstroStretchTool_RemoveBackground", resourceCulture);
            }
        }
        
        public static string AstroStretchTool_Strength {
            get {
                return ResourceManager.GetString("AstroStretchTool_Strength", resourceCulture);
            }
        }
        
        public static string AstroStructureTool_Contrast {
            get {
                return ResourceManager.GetString("AstroStructureTool_Contrast", resourceCulture);
            }
        }
        
        public static string AstroStructureTool_Smoothing {
            get {
                return ResourceManager.GetString("AstroStructureTool_Smoothing", resourceCulture);
            }
        }
        
        public static string AstroStructureTool_Strength {
            get {
                return ResourceManager.GetString("AstroStructureTool_Strength", resourceCulture);
            }
        }
        
        public static string AuthSessionWarning_Text_Days {
            get {
                return ResourceManager.GetString("AuthSessionWarning_Text_Days", resourceCulture);
            }
        }
        
        public static string AuthSessionWarning_Text_Hours {
            get {
                return ResourceManager.GetString("AuthSessionWarning_Text_Hours", resourceCulture);
            }
        }
        
        public static string AuthSessionWarning_Text_Imminent {
            get {
                return ResourceManager.GetString("AuthSessionWarning_Text_Imminent", resourceCulture);
            }
        }
        
        public static string AuthSessionWarning_Title {
            get {
                return ResourceManager.GetString("AuthSessionWarning_Title", resourceCulture);
            }
        }
        
        public static string AutoEnhanceGroup_Text {
            get {
                return ResourceManager.GetString("AutoEnhanceGroup_Text", resourceCulture);
            }
        }
        
        public static string BaselineGridGroup_Text {
            get {
                return ResourceManager.GetString("BaselineGridGroup_Text", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_ColourToolTip {
            get {
                return ResourceManager.GetString("BaselineGridManager_ColourToolTip", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_DisplayThreshold {
            get {
                return ResourceManager.GetString("BaselineGridManager_DisplayThreshold", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_GridColour {
            get {
                return ResourceManager.GetString("BaselineGridManager_GridColour", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_GridSpacing {
            get {
                return ResourceManager.GetString("BaselineGridManager_GridSpacing", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_OpacityToolTip {
            get {
                return ResourceManager.GetString("BaselineGridManager_OpacityToolTip", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeTo {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeTo", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToToolTip {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToToolTip", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopArtboardMargin {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopArtboardMargin", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopInset {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopInset", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopMargin {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopMargin", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopOfArtboard {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopOfArtboard", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopOfFrame {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopOfFrame", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopOfPage {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopOfPage", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_RelativeToTopOfSpread {
            get {
                return ResourceManager.GetString("BaselineGridManager_RelativeToTopOfSpread", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_ShowBaselineGrid {
            get {
                return ResourceManager.GetString("BaselineGridManager_ShowBaselineGrid", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_SpacingToolTip {
            get {
                return ResourceManager.GetString("BaselineGridManager_SpacingToolTip", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_StartPosition {
            get {
                return ResourceManager.GetString("BaselineGridManager_StartPosition", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_StartPositionToolTip {
            get {
                return ResourceManager.GetString("BaselineGridManager_StartPositionToolTip", resourceCulture);
            }
        }
        
        public static string BaselineGridManager_UseBaselineGrid {
            get {
                return ResourceManager.GetString("BaselineGridManager_UseBaselineGrid", resourceCulture);
            }
        }
        
        public static string BasicPageShortTitle {
            get {
                return ResourceManager.GetString("BasicPageShortTitle", resourceCulture);
            }
        }
        
        public static string BatchJobsItemsLabelFormat_Many {
            get {
                return ResourceManager.GetString("BatchJobsItemsLabelFormat_Many", resourceCulture);
            }
        }
        
        public static string BatchJobsItemsLabelFormat_One {
            get {
                return ResourceManager.GetString("BatchJobsItemsLabelFormat_One", resourceCulture);
            }
        }
        
        public static string BatchJobsLabelFormat_Many {
            get {
                return ResourceManager.GetString("BatchJobsLabelFormat_Many", resourceCulture);
            }
        }
        
        public static string BatchJobsLabelFormat_None {
            get {
                return ResourceManager.GetString("BatchJobsLabelFormat_None", resourceCulture);
            }
        }
        
        public static string BatchJobsLabelFormat_One {
            get {
                return ResourceManager.GetString("BatchJobsLabelFormat_One", resourceCulture);
            }
        }
        
        public static string BatchWorkspace {
            get {
                return ResourceManager.GetString("BatchWorkspace", resourceCulture);
            }
        }
        
        public static string Benchmark_Application_Version {
            get {
                return ResourceManager.GetString("Benchmark_Application_Version", resourceCulture);
            }
        }
        
        public static string Benchmark_CombinedMultiCPU {
            get {
                return ResourceManager.GetString("Benchmark_CombinedMultiCPU", resourceCulture);
            }
        }
        
        public static string Benchmark_CombinedMultiGPU {
            get {
                return ResourceManager.GetString("Benchmark_CombinedMultiGPU", resourceCulture);
            }
        }
        
        public static string Benchmark_CombinedSingleGPU {
            get {
                return ResourceManager.GetString("Benchmark_CombinedSingleGPU", resourceCulture);
            }
        }
        
        public static string Benchmark_Description {
            get {
                return ResourceManager.GetString("Benchmark_Description", resourceCulture);
            }
        }
        
        public static string Benchmark_GPUToys {
            get {
                return ResourceManager.GetString("Benchmark_GPUToys", resourceCulture);
            }
        }
        
        public static string Benchmark_MachineLearning {
            get {
                return ResourceManager.GetString("Benchmark_MachineLearning", resourceCulture);
            }
        }
        
        public static string Benchmark_RasterMultiCPU {
            get {
                return ResourceManager.GetString("Benchmark_RasterMultiCPU", resourceCulture);
            }
        }
        
        public static string Benchmark_RasterMultiGPU {
            get {
                return ResourceManager.GetString("Benchmark_RasterMultiGPU", resourceCulture);
            }
        }
        
        public static string Benchmark_RasterSingleGPU {
            get {
                return ResourceManager.GetString("Benchmark_RasterSingleGPU", resourceCulture);
            }
        }
        
        public static string Benchmark_Run {
            get {
                return ResourceManager.GetString("Benchmark_Run", resourceCulture);
            }
        }
        
        public static string Benchmark_Title {
            get {
                return ResourceManager.GetString("Benchmark_Title", resourceCulture);
            }
        }
        
        public static string Benchmark_VectorMultiCPU {
            get {
                return ResourceManager.GetString("Benchmark_VectorMultiCPU", resourceCulture);
            }
        }
        
        public static string Benchmark_VectorSingleCPU {
            get {
                return ResourceManager.GetString("Benchmark_VectorSingleCPU", resourceCulture);
            }
        }
        
        public static string Benchmark_Version {
            get {
                return ResourceManager.GetString("Benchmark_Version", resourceCulture);
            }
        }
        
        public static string BetaExpiredError {
            get {
                return ResourceManager.GetString("BetaExpiredError", resourceCulture);
            }
        }
        
        public static string BlacksChannelName {
            get {
                return ResourceManager.GetString("BlacksChannelName", resourceCulture);
            }
        }
        
        public static string BleedSizeMessage {
            get {
                return ResourceManager.GetString("BleedSizeMessage", resourceCulture);
            }
        }
        
        public static string BlendGroupModelPopup_ToolTip {
            get {
                return ResourceManager.GetString("BlendGroupModelPopup_ToolTip", resourceCulture);
            }
        }
        
        public static string BlendModeAdd {
            get {
                return ResourceManager.GetString("BlendModeAdd", resourceCulture);
            }
        }
        
        public static string BlendModeAverage {
            get {
                return ResourceManager.GetString("BlendModeAverage", resourceCulture);
            }
        }
        
        public static string BlendModeColor {
            get {
                return ResourceManager.GetString("BlendModeColor", resourceCulture);
            }
        }
        
        public static string BlendModeColorBurn {
            get {
                return ResourceManager.GetString("BlendModeColorBurn", resourceCulture);
            }
        }
        
        public static string BlendModeColorDodge {
            get {
                return ResourceManager.GetString("BlendModeColorDodge", resourceCulture);
            }
        }
        
        public static string BlendModeDarken {
            get {
                return ResourceManager.GetString("BlendModeDarken", resourceCulture);
            }
        }
        
        public static string BlendModeDarkerColor {
            get {
                return ResourceManager.GetString("BlendModeDarkerColor", resourceCulture);
            }
        }
        
        public static string BlendModeDifference {
            get {
                return ResourceManager.GetString("BlendModeDifference", resourceCulture);
            }
        }
        
        public static string BlendModeDivide {
            get {
                return ResourceManager.GetString("BlendModeDivide", resourceCulture);
            }
        }
        
        public static string BlendModeErase {
            get {
                return ResourceManager.GetString("BlendModeErase", resourceCulture);
            }
        }
        
        public static string BlendModeExclusion {
            get {
                return ResourceManager.GetString("BlendModeExclusion", resourceCulture);
            }
        }
        
        public static string BlendModeGlow {
            get {
                return ResourceManager.GetString("BlendModeGlow", resourceCulture);
            }
        }
        
        public static string BlendModeHardLight {
            get {
                return ResourceManager.GetString("BlendModeHardLight", resourceCulture);
            }
        }
        
        public static string BlendModeHardMix {
            get {
                return ResourceManager.GetString("BlendModeHardMix", resourceCulture);
            }
        }
        
        public static string BlendModeHue {
            get {
                return ResourceManager.GetString("BlendModeHue", resourceCulture);
            }
        }
        
        public static string BlendModeLighten {
            get {
                return ResourceManager.GetString("BlendModeLighten", resourceCulture);
            }
        }
        
        public static string BlendModeLighterColor {
            get {
                return ResourceManager.GetString("BlendModeLighterColor", resourceCulture);
            }
        }
        
        public static string BlendModeLinearBurn {
            get {
                return ResourceManager.GetString("BlendModeLinearBurn", resourceCulture);
            }
        }
        
        public static string BlendModeLinearLight {
            get {
                return ResourceManager.GetString("BlendModeLinearLight", resourceCulture);
            }
        }
        
        public static string BlendModeLuminosity {
            get {
                return ResourceManager.GetString("BlendModeLuminosity", resourceCulture);
            }
        }
        
        public static string BlendModeMask {
            get {
                return ResourceManager.GetString("BlendModeMask", resourceCulture);
            }
        }
        
        public static string BlendModeMultiply {
            get {
                return ResourceManager.GetString("BlendModeMultiply", resourceCulture);
            }
        }
        
        public static string BlendModeNegation {
            get {
                return ResourceManager.GetString("BlendModeNegation", resourceCulture);
            }
        }
        
        public static string BlendModeNormal {
            get {
                return ResourceManager.GetString("BlendModeNormal", resourceCulture);
            }
        }
        
        public static string BlendModeOverlay {
            get {
                return ResourceManager.GetString("BlendModeOverlay", resourceCulture);
            }
        }
        
        public static string BlendModePassThrough {
            get {
                return ResourceManager.GetString("BlendModePassThrough", resourceCulture);
            }
        }
        
        public static string BlendModePinLight {
            get {
                return ResourceManager.GetString("BlendModePinLight", resourceCulture);
            }
        }
        
        public static string BlendModeReflect {
            get {
                return ResourceManager.GetString("BlendModeReflect", resourceCulture);
            }
        }
        
        public static string BlendModeSaturation {
            get {
                return ResourceManager.GetString("BlendModeSaturation", resourceCulture);
            }
        }
        
        public static string BlendModeScreen {
            get {
                return ResourceManager.GetString("BlendModeScreen", resourceCulture);
            }
        }
        
        public static string BlendModeSoftLight {
            get {
                return ResourceManager.GetString("BlendModeSoftLight", resourceCulture);
            }
        }
        
        public static string BlendModeSubtract {
            get {
                return ResourceManager.GetString("BlendModeSubtract", resourceCulture);
            }
        }
        
        public static string BlendModeUnset {
            get {
                return ResourceManager.GetString("BlendModeUnset", resourceCulture);
            }
        }
        
        public static string BlendModeVividLight {
            get {
                return ResourceManager.GetString("BlendModeVividLight", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_AntiAliasing {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_AntiAliasing", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_AntiAliasing_ForceOff {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_AntiAliasing_ForceOff", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_AntiAliasing_ForceOn {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_AntiAliasing_ForceOn", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_AntiAliasing_Inherit {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_AntiAliasing_Inherit", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_BlendGamma {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_BlendGamma", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_CoverageMap {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_CoverageMap", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_In {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_In", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_Linear {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_Linear", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_Out {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_Out", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_Reset {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_Reset", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_SourceLayerRanges {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_SourceLayerRanges", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_TitleLabel {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string BlendOptionsDialog_UnderlyingCompositionRanges {
            get {
                return ResourceManager.GetString("BlendOptionsDialog_UnderlyingCompositionRanges", resourceCulture);
            }
        }
        
        public static string BlendPageCreateBlendGroupTooltip {
            get {
                return ResourceManager.GetString("BlendPageCreateBlendGroupTooltip", resourceCulture);
            }
        }
        
        public static string BlendPageCreateGroupButton {
            get {
                return ResourceManager.GetString("BlendPageCreateGroupButton", resourceCulture);
            }
        }
        
        public static string BlendPageNoSelectionCaption {
            get {
                return ResourceManager.GetString("BlendPageNoSelectionCaption", resourceCulture);
            }
        }
        
        public static string BloomTool_Colour {
            get {
                return ResourceManager.GetString("BloomTool_Colour", resourceCulture);
            }
        }
        
        public static string BloomTool_HighlightBlend {
            get {
                return ResourceManager.GetString("BloomTool_HighlightBlend", resourceCulture);
            }
        }
        
        public static string BloomTool_Method {
            get {
                return ResourceManager.GetString("BloomTool_Method", resourceCulture);
            }
        }
    }
}
