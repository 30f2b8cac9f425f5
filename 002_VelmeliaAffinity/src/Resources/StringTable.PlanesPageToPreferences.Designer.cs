namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string PlanesPage_EditInPlane {
            get {
                return ResourceManager.GetString("PlanesPage_EditInPlane", resourceCulture);
            }
        }
        
        public static string PlanesPage_EnablePlanes {
            get {
                return ResourceManager.GetString("PlanesPage_EnablePlanes", resourceCulture);
            }
        }
        
        public static string PlanesPage_FitToPlane {
            get {
                return ResourceManager.GetString("PlanesPage_FitToPlane", resourceCulture);
            }
        }
        
        public static string PlanesPage_FlipHorizontal {
            get {
                return ResourceManager.GetString("PlanesPage_FlipHorizontal", resourceCulture);
            }
        }
        
        public static string PlanesPage_FlipVertical {
            get {
                return ResourceManager.GetString("PlanesPage_FlipVertical", resourceCulture);
            }
        }
        
        public static string PlanesPage_Front {
            get {
                return ResourceManager.GetString("PlanesPage_Front", resourceCulture);
            }
        }
        
        public static string PlanesPage_GridSettings {
            get {
                return ResourceManager.GetString("PlanesPage_GridSettings", resourceCulture);
            }
        }
        
        public static string PlanesPage_IsometricUnavailable {
            get {
                return ResourceManager.GetString("PlanesPage_IsometricUnavailable", resourceCulture);
            }
        }
        
        public static string PlanesPage_ModifyGrid {
            get {
                return ResourceManager.GetString("PlanesPage_ModifyGrid", resourceCulture);
            }
        }
        
        public static string PlanesPage_PlaneEditingOptions {
            get {
                return ResourceManager.GetString("PlanesPage_PlaneEditingOptions", resourceCulture);
            }
        }
        
        public static string PlanesPage_RotateAnticlockwise {
            get {
                return ResourceManager.GetString("PlanesPage_RotateAnticlockwise", resourceCulture);
            }
        }
        
        public static string PlanesPage_RotateClockwise {
            get {
                return ResourceManager.GetString("PlanesPage_RotateClockwise", resourceCulture);
            }
        }
        
        public static string PlanesPage_Side {
            get {
                return ResourceManager.GetString("PlanesPage_Side", resourceCulture);
            }
        }
        
        public static string PlanesPage_Top {
            get {
                return ResourceManager.GetString("PlanesPage_Top", resourceCulture);
            }
        }
        
        public static string PlanesPage_Warning {
            get {
                return ResourceManager.GetString("PlanesPage_Warning", resourceCulture);
            }
        }
        
        public static string PlanesPageShortTitle {
            get {
                return ResourceManager.GetString("PlanesPageShortTitle", resourceCulture);
            }
        }
        
        public static string PlanesPageTitle {
            get {
                return ResourceManager.GetString("PlanesPageTitle", resourceCulture);
            }
        }
        
        public static string PleaseEnterAnotherNameForTheColour {
            get {
                return ResourceManager.GetString("PleaseEnterAnotherNameForTheColour", resourceCulture);
            }
        }
        
        public static string PointerSupportErrorMessage {
            get {
                return ResourceManager.GetString("PointerSupportErrorMessage", resourceCulture);
            }
        }
        
        public static string PointerSupportErrorTitle {
            get {
                return ResourceManager.GetString("PointerSupportErrorTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Abbreviations {
            get {
                return ResourceManager.GetString("PreferencesDialog_Abbreviations", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AbbreviationWarning {
            get {
                return ResourceManager.GetString("PreferencesDialog_AbbreviationWarning", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AbsoluteColorimetric {
            get {
                return ResourceManager.GetString("PreferencesDialog_AbsoluteColorimetric", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AdditionalDictionaryDirectory {
            get {
                return ResourceManager.GetString("PreferencesDialog_AdditionalDictionaryDirectory", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AffinityFontsDir {
            get {
                return ResourceManager.GetString("PreferencesDialog_AffinityFontsDir", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AffinityFontsDirButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_AffinityFontsDirButton", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AlwaysShowBrushCrosshair {
            get {
                return ResourceManager.GetString("PreferencesDialog_AlwaysShowBrushCrosshair", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AndWarn {
            get {
                return ResourceManager.GetString("PreferencesDialog_AndWarn", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ApplyGainMaps {
            get {
                return ResourceManager.GetString("PreferencesDialog_ApplyGainMaps", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ApplyToAll {
            get {
                return ResourceManager.GetString("PreferencesDialog_ApplyToAll", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ArtboardGreyLevel {
            get {
                return ResourceManager.GetString("PreferencesDialog_ArtboardGreyLevel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AskForNameOnGroupCreation {
            get {
                return ResourceManager.GetString("PreferencesDialog_AskForNameOnGroupCreation", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AssociateOpenEXRAlphaChannels {
            get {
                return ResourceManager.GetString("PreferencesDialog_AssociateOpenEXRAlphaChannels", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCommitFilters {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCommitFilters", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementAdd {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementAdd", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementDelete {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementDelete", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementLanguage {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementLanguage", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementReplace {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementReplace", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementReplacementWordLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementReplacementWordLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoCorrectReplacementSourceWordLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoCorrectReplacementSourceWordLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutomaticallyLockBackgroundLayerOnImport {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutomaticallyLockBackgroundLayerOnImport", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutomaticallyUploadCrashReports {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutomaticallyUploadCrashReports", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutomaticBasedOnSelection {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutomaticBasedOnSelection", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutomaticQuality {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutomaticQuality", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_AutoUpdateLinkedResources {
            get {
                return ResourceManager.GetString("PreferencesDialog_AutoUpdateLinkedResources", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_BackgroundGreyLevel {
            get {
                return ResourceManager.GetString("PreferencesDialog_BackgroundGreyLevel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_BetaPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_BetaPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Bilinear {
            get {
                return ResourceManager.GetString("PreferencesDialog_Bilinear", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_BlackPointCompensation {
            get {
                return ResourceManager.GetString("PreferencesDialog_BlackPointCompensation", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_BlendModes {
            get {
                return ResourceManager.GetString("PreferencesDialog_BlendModes", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Browse {
            get {
                return ResourceManager.GetString("PreferencesDialog_Browse", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Centimetres {
            get {
                return ResourceManager.GetString("PreferencesDialog_Centimetres", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ClearAllShortcuts {
            get {
                return ResourceManager.GetString("PreferencesDialog_ClearAllShortcuts", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_CloseButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_CloseButton", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_CMYKColourProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_CMYKColourProfile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ColourProfilesPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_ColourProfilesPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ConstrainByDefault {
            get {
                return ResourceManager.GetString("PreferencesDialog_ConstrainByDefault", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ConvertOpenedFilesToWorkingSpace {
            get {
                return ResourceManager.GetString("PreferencesDialog_ConvertOpenedFilesToWorkingSpace", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_CopyItemsAsSVG {
            get {
                return ResourceManager.GetString("PreferencesDialog_CopyItemsAsSVG", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_CreateTextWithBlendGamma {
            get {
                return ResourceManager.GetString("PreferencesDialog_CreateTextWithBlendGamma", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_CrossReferences {
            get {
                return ResourceManager.GetString("PreferencesDialog_CrossReferences", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DecimalPlacesForUnitTypes {
            get {
                return ResourceManager.GetString("PreferencesDialog_DecimalPlacesForUnitTypes", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Default {
            get {
                return ResourceManager.GetString("PreferencesDialog_Default", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Default_ToolTip {
            get {
                return ResourceManager.GetString("PreferencesDialog_Default_ToolTip", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DefaultHDR {
            get {
                return ResourceManager.GetString("PreferencesDialog_DefaultHDR", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DefaultViewMode {
            get {
                return ResourceManager.GetString("PreferencesDialog_DefaultViewMode", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Degrees {
            get {
                return ResourceManager.GetString("PreferencesDialog_Degrees", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DialSupport {
            get {
                return ResourceManager.GetString("PreferencesDialog_DialSupport", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DiskUsageWarningAt {
            get {
                return ResourceManager.GetString("PreferencesDialog_DiskUsageWarningAt", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DitherGradients {
            get {
                return ResourceManager.GetString("PreferencesDialog_DitherGradients", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Document {
            get {
                return ResourceManager.GetString("PreferencesDialog_Document", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DocumentsOpenInActiveGroup {
            get {
                return ResourceManager.GetString("PreferencesDialog_DocumentsOpenInActiveGroup", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DoNotConstrainByDefault {
            get {
                return ResourceManager.GetString("PreferencesDialog_DoNotConstrainByDefault", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Dropbox {
            get {
                return ResourceManager.GetString("PreferencesDialog_Dropbox", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DropboxLinkButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_DropboxLinkButton", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DropboxLinkDisabled {
            get {
                return ResourceManager.GetString("PreferencesDialog_DropboxLinkDisabled", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DropboxLinkDisabledInChina {
            get {
                return ResourceManager.GetString("PreferencesDialog_DropboxLinkDisabledInChina", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_DropboxUnlinkButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_DropboxUnlinkButton", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_EnableAnalytics {
            get {
                return ResourceManager.GetString("PreferencesDialog_EnableAnalytics", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_EnablePointerSupport {
            get {
                return ResourceManager.GetString("PreferencesDialog_EnablePointerSupport", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_EnableScripting {
            get {
                return ResourceManager.GetString("PreferencesDialog_EnableScripting", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_EXR {
            get {
                return ResourceManager.GetString("PreferencesDialog_EXR", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Feet {
            get {
                return ResourceManager.GetString("PreferencesDialog_Feet", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FileRecoveryInterval {
            get {
                return ResourceManager.GetString("PreferencesDialog_FileRecoveryInterval", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FillerFactoryReset {
            get {
                return ResourceManager.GetString("PreferencesDialog_FillerFactoryReset", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FillerLanguage {
            get {
                return ResourceManager.GetString("PreferencesDialog_FillerLanguage", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FillerRevertToDefault {
            get {
                return ResourceManager.GetString("PreferencesDialog_FillerRevertToDefault", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FillerSaveAsDefault {
            get {
                return ResourceManager.GetString("PreferencesDialog_FillerSaveAsDefault", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FloatNewDocuments {
            get {
                return ResourceManager.GetString("PreferencesDialog_FloatNewDocuments", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FontPreviewText {
            get {
                return ResourceManager.GetString("PreferencesDialog_FontPreviewText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_FontUIAlwaysLight {
            get {
                return ResourceManager.GetString("PreferencesDialog_FontUIAlwaysLight", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_GeneralPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_GeneralPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Global {
            get {
                return ResourceManager.GetString("PreferencesDialog_Global", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_GreyscaleColourProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_GreyscaleColourProfile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Haptics {
            get {
                return ResourceManager.GetString("PreferencesDialog_Haptics", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Haptics_Enable {
            get {
                return ResourceManager.GetString("PreferencesDialog_Haptics_Enable", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HardwareAcceleration {
            get {
                return ResourceManager.GetString("PreferencesDialog_HardwareAcceleration", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HardwareAcceleration_EnableOpenCL {
            get {
                return ResourceManager.GetString("PreferencesDialog_HardwareAcceleration_EnableOpenCL", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HardwareAcceleration_Unsupported {
            get {
                return ResourceManager.GetString("PreferencesDialog_HardwareAcceleration_Unsupported", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HardwareAcceleration_Unsupported_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_HardwareAcceleration_Unsupported_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HasDiscoverability {
            get {
                return ResourceManager.GetString("PreferencesDialog_HasDiscoverability", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HasDiscoverabilityUserConstraint {
            get {
                return ResourceManager.GetString("PreferencesDialog_HasDiscoverabilityUserConstraint", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HighQuality {
            get {
                return ResourceManager.GetString("PreferencesDialog_HighQuality", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HomeScreenPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_HomeScreenPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_HomeScreenReorderLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_HomeScreenReorderLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_IgnoreModifier {
            get {
                return ResourceManager.GetString("PreferencesDialog_IgnoreModifier", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ImportPSDTextAsText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ImportPSDTextAsText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Inches {
            get {
                return ResourceManager.GetString("PreferencesDialog_Inches", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_IncludeDiagnosticIdInCrashReports {
            get {
                return ResourceManager.GetString("PreferencesDialog_IncludeDiagnosticIdInCrashReports", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_InsertFillerTextAsText {
            get {
                return ResourceManager.GetString("PreferencesDialog_InsertFillerTextAsText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_KeepSelectionsAfterDelete {
            get {
                return ResourceManager.GetString("PreferencesDialog_KeepSelectionsAfterDelete", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_KeyboardShortcutsPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_KeyboardShortcutsPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Kilometres {
            get {
                return ResourceManager.GetString("PreferencesDialog_Kilometres", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LABColourProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_LABColourProfile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Language {
            get {
                return ResourceManager.GetString("PreferencesDialog_Language", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Large {
            get {
                return ResourceManager.GetString("PreferencesDialog_Large", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Large_ToolTip {
            get {
                return ResourceManager.GetString("PreferencesDialog_Large_ToolTip", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LeftToRightEnclosed {
            get {
                return ResourceManager.GetString("PreferencesDialog_LeftToRightEnclosed", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LeftToRightTouch {
            get {
                return ResourceManager.GetString("PreferencesDialog_LeftToRightTouch", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LensProfilesDir {
            get {
                return ResourceManager.GetString("PreferencesDialog_LensProfilesDir", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LensProfilesDirButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_LensProfilesDirButton", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LimitInitialZoomTo100Percent {
            get {
                return ResourceManager.GetString("PreferencesDialog_LimitInitialZoomTo100Percent", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LinkedServicesPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_LinkedServicesPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Load {
            get {
                return ResourceManager.GetString("PreferencesDialog_Load", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LoadPSDSmartObjects {
            get {
                return ResourceManager.GetString("PreferencesDialog_LoadPSDSmartObjects", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LoadXmpSidecarMetadata {
            get {
                return ResourceManager.GetString("PreferencesDialog_LoadXmpSidecarMetadata", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_LowQuality {
            get {
                return ResourceManager.GetString("PreferencesDialog_LowQuality", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MachineLearningPage_DescriptionLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_MachineLearningPage_DescriptionLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MachineLearningPage_InferenceLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_MachineLearningPage_InferenceLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MachineLearningPage_TitleLabel {
            get {
                return ResourceManager.GetString("PreferencesDialog_MachineLearningPage_TitleLabel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MarqueeEnclosed {
            get {
                return ResourceManager.GetString("PreferencesDialog_MarqueeEnclosed", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MarqueeSelectionBehaviour {
            get {
                return ResourceManager.GetString("PreferencesDialog_MarqueeSelectionBehaviour", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MarqueeTouch {
            get {
                return ResourceManager.GetString("PreferencesDialog_MarqueeTouch", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AccessNetworks {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AccessNetworks", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AccessNetworks_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AccessNetworks_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowAccessFileSystem {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowAccessFileSystem", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowAccessFileSystem_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowAccessFileSystem_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowScriptRead {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowScriptRead", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowScriptRead_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowScriptRead_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowScriptWrite {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowScriptWrite", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_AllowScriptWrite_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_AllowScriptWrite_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableWelvilorAIAcceleration {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableWelvilorAIAcceleration", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableLocalMemory {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableLocalMemory", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableLocalMemory_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableLocalMemory_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableReporting {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableReporting", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableReporting_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableReporting_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableServer {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableServer", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_EnableServer_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_EnableServer_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_PageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_PageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_UseWelvilorAI {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_UseWelvilorAI", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MCP_UseWelvilorAI_Description {
            get {
                return ResourceManager.GetString("PreferencesDialog_MCP_UseWelvilorAI_Description", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Medium {
            get {
                return ResourceManager.GetString("PreferencesDialog_Medium", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Medium_ToolTip {
            get {
                return ResourceManager.GetString("PreferencesDialog_Medium_ToolTip", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Metres {
            get {
                return ResourceManager.GetString("PreferencesDialog_Metres", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Miles {
            get {
                return ResourceManager.GetString("PreferencesDialog_Miles", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Millimetres {
            get {
                return ResourceManager.GetString("PreferencesDialog_Millimetres", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Miscellaneous {
            get {
                return ResourceManager.GetString("PreferencesDialog_Miscellaneous", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MiscellaneousPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_MiscellaneousPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ModifierNudgeDistance {
            get {
                return ResourceManager.GetString("PreferencesDialog_ModifierNudgeDistance", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ModifiersNotPermitted {
            get {
                return ResourceManager.GetString("PreferencesDialog_ModifiersNotPermitted", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MonochromaticIconography {
            get {
                return ResourceManager.GetString("PreferencesDialog_MonochromaticIconography", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MonochromaticIconography_Colour {
            get {
                return ResourceManager.GetString("PreferencesDialog_MonochromaticIconography_Colour", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MonochromaticIconography_Mono {
            get {
                return ResourceManager.GetString("PreferencesDialog_MonochromaticIconography_Mono", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_MoveToolAspectConstrain {
            get {
                return ResourceManager.GetString("PreferencesDialog_MoveToolAspectConstrain", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_NearestNeighbour {
            get {
                return ResourceManager.GetString("PreferencesDialog_NearestNeighbour", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_NudgeDistance {
            get {
                return ResourceManager.GetString("PreferencesDialog_NudgeDistance", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_OCIO {
            get {
                return ResourceManager.GetString("PreferencesDialog_OCIO", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_OCIO_ConfigFile {
            get {
                return ResourceManager.GetString("PreferencesDialog_OCIO_ConfigFile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_OCIO_ConvertOnLoad {
            get {
                return ResourceManager.GetString("PreferencesDialog_OCIO_ConvertOnLoad", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_OCIO_NoConfig {
            get {
                return ResourceManager.GetString("PreferencesDialog_OCIO_NoConfig", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_OCIO_WarnAfterConvert {
            get {
                return ResourceManager.GetString("PreferencesDialog_OCIO_WarnAfterConvert", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Open {
            get {
                return ResourceManager.GetString("PreferencesDialog_Open", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Other {
            get {
                return ResourceManager.GetString("PreferencesDialog_Other", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Perceptual {
            get {
                return ResourceManager.GetString("PreferencesDialog_Perceptual", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_PerformancePageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_PerformancePageTitle", resourceCulture);
            }
        }
    }
}
