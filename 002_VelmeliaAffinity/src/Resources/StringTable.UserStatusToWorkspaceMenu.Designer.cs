namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string UserStatus_MyAccount_ContextMenu_Resync {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_Resync", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_ShowSearchBar {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_ShowSearchBar", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_UninstallAll {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_UninstallAll", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_FontsmithCollection {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_FontsmithCollection", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_LinkAffinityId {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_LinkAffinityId", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ManageAccount {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ManageAccount", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ManagePurchasedContent {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ManagePurchasedContent", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_MyAddons {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_MyAddons", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_MyTeams {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_MyTeams", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_OS {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_OS", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SignIn {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SignIn", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SignOut {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SignOut", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SwitchAccount {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SwitchAccount", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SwitchTeam {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SwitchTeam", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SwitchTeam_CompletionText {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SwitchTeam_CompletionText", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_SwitchTeam_CompletionTitle {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_SwitchTeam_CompletionTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_Teams_Preamble {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_Teams_Preamble", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_UnlinkAffinityId {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_UnlinkAffinityId", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_Version {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_Version", resourceCulture);
            }
        }
        
        public static string UserStatus_OfflineWarning_Text {
            get {
                return ResourceManager.GetString("UserStatus_OfflineWarning_Text", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_Text_EphemeralCaveat {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_Text_EphemeralCaveat", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_Text_FontsmithCaveat {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_Text_FontsmithCaveat", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_Title {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_Title", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOutAndDeactivate_Message {
            get {
                return ResourceManager.GetString("UserStatus_SignOutAndDeactivate_Message", resourceCulture);
            }
        }
        
        public static string UserStatus_TryAgain {
            get {
                return ResourceManager.GetString("UserStatus_TryAgain", resourceCulture);
            }
        }
        
        public static string UtilityFlyout_Text {
            get {
                return ResourceManager.GetString("UtilityFlyout_Text", resourceCulture);
            }
        }
        
        public static string VectoriseEffectPanel_Matte {
            get {
                return ResourceManager.GetString("VectoriseEffectPanel_Matte", resourceCulture);
            }
        }
        
        public static string VectoriseEffectPanel_Threshold {
            get {
                return ResourceManager.GetString("VectoriseEffectPanel_Threshold", resourceCulture);
            }
        }
        
        public static string VectoriseEffectPanel_Tolerance {
            get {
                return ResourceManager.GetString("VectoriseEffectPanel_Tolerance", resourceCulture);
            }
        }
        
        public static string VectorWorkspace {
            get {
                return ResourceManager.GetString("VectorWorkspace", resourceCulture);
            }
        }
        
        public static string VersionSuffixBeta {
            get {
                return ResourceManager.GetString("VersionSuffixBeta", resourceCulture);
            }
        }
        
        public static string VersionSuffixReleaseCandidate {
            get {
                return ResourceManager.GetString("VersionSuffixReleaseCandidate", resourceCulture);
            }
        }
        
        public static string ViewFlyout_Text {
            get {
                return ResourceManager.GetString("ViewFlyout_Text", resourceCulture);
            }
        }
        
        public static string ViewMode_Automatic {
            get {
                return ResourceManager.GetString("ViewMode_Automatic", resourceCulture);
            }
        }
        
        public static string ViewMode_Automatic_ToolTip {
            get {
                return ResourceManager.GetString("ViewMode_Automatic_ToolTip", resourceCulture);
            }
        }
        
        public static string ViewMode_Pixel {
            get {
                return ResourceManager.GetString("ViewMode_Pixel", resourceCulture);
            }
        }
        
        public static string ViewMode_Pixel_ToolTip {
            get {
                return ResourceManager.GetString("ViewMode_Pixel_ToolTip", resourceCulture);
            }
        }
        
        public static string ViewMode_Vector {
            get {
                return ResourceManager.GetString("ViewMode_Vector", resourceCulture);
            }
        }
        
        public static string ViewMode_Vector_ToolTip {
            get {
                return ResourceManager.GetString("ViewMode_Vector_ToolTip", resourceCulture);
            }
        }
        
        public static string ViewModeAdvancedGroup_Text {
            get {
                return ResourceManager.GetString("ViewModeAdvancedGroup_Text", resourceCulture);
            }
        }
        
        public static string ViewModeGroup_Text {
            get {
                return ResourceManager.GetString("ViewModeGroup_Text", resourceCulture);
            }
        }
        
        public static string ViewPointName {
            get {
                return ResourceManager.GetString("ViewPointName", resourceCulture);
            }
        }
        
        public static string WaveletDenoise_ChromaLevels {
            get {
                return ResourceManager.GetString("WaveletDenoise_ChromaLevels", resourceCulture);
            }
        }
        
        public static string WaveletDenoise_ChromaSigma {
            get {
                return ResourceManager.GetString("WaveletDenoise_ChromaSigma", resourceCulture);
            }
        }
        
        public static string WaveletDenoise_Detail {
            get {
                return ResourceManager.GetString("WaveletDenoise_Detail", resourceCulture);
            }
        }
        
        public static string WaveletDenoise_LumaLevels {
            get {
                return ResourceManager.GetString("WaveletDenoise_LumaLevels", resourceCulture);
            }
        }
        
        public static string WaveletDenoise_LumaSigma {
            get {
                return ResourceManager.GetString("WaveletDenoise_LumaSigma", resourceCulture);
            }
        }
        
        public static string WebServicesInitFailureMessage {
            get {
                return ResourceManager.GetString("WebServicesInitFailureMessage", resourceCulture);
            }
        }
        
        public static string WebView2InitialisationWarning {
            get {
                return ResourceManager.GetString("WebView2InitialisationWarning", resourceCulture);
            }
        }
        
        public static string WebView2InitialisationWarning_Header {
            get {
                return ResourceManager.GetString("WebView2InitialisationWarning_Header", resourceCulture);
            }
        }
        
        public static string WebView2RequiredWarning {
            get {
                return ResourceManager.GetString("WebView2RequiredWarning", resourceCulture);
            }
        }
        
        public static string WebView2RequiredWarning_Header {
            get {
                return ResourceManager.GetString("WebView2RequiredWarning_Header", resourceCulture);
            }
        }
        
        public static string Welcome_CloseLabel {
            get {
                return ResourceManager.GetString("Welcome_CloseLabel", resourceCulture);
            }
        }
        
        public static string Welcome_CloseToolTip {
            get {
                return ResourceManager.GetString("Welcome_CloseToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_ConnectLabel {
            get {
                return ResourceManager.GetString("Welcome_ConnectLabel", resourceCulture);
            }
        }
        
        public static string Welcome_Designer_FeaturedWorkParagraph {
            get {
                return ResourceManager.GetString("Welcome_Designer_FeaturedWorkParagraph", resourceCulture);
            }
        }
        
        public static string Welcome_Designer_FeaturedWorkTitle {
            get {
                return ResourceManager.GetString("Welcome_Designer_FeaturedWorkTitle", resourceCulture);
            }
        }
        
        public static string Welcome_FacebookLabel {
            get {
                return ResourceManager.GetString("Welcome_FacebookLabel", resourceCulture);
            }
        }
        
        public static string Welcome_FacebookLinkToolTip {
            get {
                return ResourceManager.GetString("Welcome_FacebookLinkToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_ForumLinkToolTip {
            get {
                return ResourceManager.GetString("Welcome_ForumLinkToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_HomeToolTip {
            get {
                return ResourceManager.GetString("Welcome_HomeToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_InstagramLabel {
            get {
                return ResourceManager.GetString("Welcome_InstagramLabel", resourceCulture);
            }
        }
        
        public static string Welcome_NewDocumentLabel {
            get {
                return ResourceManager.GetString("Welcome_NewDocumentLabel", resourceCulture);
            }
        }
        
        public static string Welcome_NewDocumentToolTip {
            get {
                return ResourceManager.GetString("Welcome_NewDocumentToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_NextToolTip {
            get {
                return ResourceManager.GetString("Welcome_NextToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_Photo_FeaturedWorkParagraph {
            get {
                return ResourceManager.GetString("Welcome_Photo_FeaturedWorkParagraph", resourceCulture);
            }
        }
        
        public static string Welcome_Photo_FeaturedWorkTitle {
            get {
                return ResourceManager.GetString("Welcome_Photo_FeaturedWorkTitle", resourceCulture);
            }
        }
        
        public static string Welcome_PreviousToolTip {
            get {
                return ResourceManager.GetString("Welcome_PreviousToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_Publisher_FeaturedWorkParagraph {
            get {
                return ResourceManager.GetString("Welcome_Publisher_FeaturedWorkParagraph", resourceCulture);
            }
        }
        
        public static string Welcome_Publisher_FeaturedWorkTitle {
            get {
                return ResourceManager.GetString("Welcome_Publisher_FeaturedWorkTitle", resourceCulture);
            }
        }
        
        public static string Welcome_ShowOnStartupLabel {
            get {
                return ResourceManager.GetString("Welcome_ShowOnStartupLabel", resourceCulture);
            }
        }
        
        public static string Welcome_ShowOnStartupToolTip {
            get {
                return ResourceManager.GetString("Welcome_ShowOnStartupToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_TwitterLabel {
            get {
                return ResourceManager.GetString("Welcome_TwitterLabel", resourceCulture);
            }
        }
        
        public static string Welcome_TwitterLinkToolTip {
            get {
                return ResourceManager.GetString("Welcome_TwitterLinkToolTip", resourceCulture);
            }
        }
        
        public static string Welcome_UnableToDownloadSampleCaption {
            get {
                return ResourceManager.GetString("Welcome_UnableToDownloadSampleCaption", resourceCulture);
            }
        }
        
        public static string Welcome_UnableToDownloadSampleMessage {
            get {
                return ResourceManager.GetString("Welcome_UnableToDownloadSampleMessage", resourceCulture);
            }
        }
        
        public static string Welcome_UsefulLinksLabel {
            get {
                return ResourceManager.GetString("Welcome_UsefulLinksLabel", resourceCulture);
            }
        }
        
        public static string Welcome_UserForumsLabel {
            get {
                return ResourceManager.GetString("Welcome_UserForumsLabel", resourceCulture);
            }
        }
        
        public static string Welcome_ViewSamplesLabel {
            get {
                return ResourceManager.GetString("Welcome_ViewSamplesLabel", resourceCulture);
            }
        }
        
        public static string Welcome_ViewTutorialsLabel {
            get {
                return ResourceManager.GetString("Welcome_ViewTutorialsLabel", resourceCulture);
            }
        }
        
        public static string Welcome_WebsiteLabel {
            get {
                return ResourceManager.GetString("Welcome_WebsiteLabel", resourceCulture);
            }
        }
        
        public static string Welcome_YouTubeLabel {
            get {
                return ResourceManager.GetString("Welcome_YouTubeLabel", resourceCulture);
            }
        }
        
        public static string WhitesChannelName {
            get {
                return ResourceManager.GetString("WhitesChannelName", resourceCulture);
            }
        }
        
        public static string WindowsKeyText {
            get {
                return ResourceManager.GetString("WindowsKeyText", resourceCulture);
            }
        }
        
        public static string WindowsN_UnsupportedFeature {
            get {
                return ResourceManager.GetString("WindowsN_UnsupportedFeature", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_3DLUTAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_3DLUTAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AddNoiseFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AddNoiseFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AddNoiseLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AddNoiseLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AddToSwatches {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AddToSwatches", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AffineFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AffineFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Alignment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Alignment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AlphaRange {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AlphaRange", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ApplyImageFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ApplyImageFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Arrange {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Arrange", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Arrange_Align {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Arrange_Align", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Arrange_Insert {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Arrange_Insert", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Arrange_Move {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Arrange_Move", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroAutoStretch {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroAutoStretch", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroColourCalibration {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroColourCalibration", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroColourMap {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroColourMap", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroLinearFitFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroLinearFitFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Astrophotography {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Astrophotography", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroRemoveBackgroundFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroRemoveBackgroundFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroRemoveStars {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroRemoveStars", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroSeparateLuminosityAndColourCommand {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroSeparateLuminosityAndColourCommand", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroStarSeparation {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroStarSeparation", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AstroStructure {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AstroStructure", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AutoColours {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AutoColours", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AutoContrast {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AutoContrast", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AutoLevels {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AutoLevels", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AutoWhiteBalance {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AutoWhiteBalance", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_AverageBlurFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_AverageBlurFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Baseline {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Baseline", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BilateralBlurFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BilateralBlurFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BilateralBlurLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BilateralBlurLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BlackWhiteAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BlackWhiteAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BloomFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BloomFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BloomLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BloomLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Blur {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Blur", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BoxBlurFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BoxBlurFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BoxBlurLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BoxBlurLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_BrightnessContrastAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_BrightnessContrastAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_WelvilorAI {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_WelvilorAI", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Capitalisation {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Capitalisation", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ChannelMixerAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ChannelMixerAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Character_Traits {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Character_Traits", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ChromaticAberration {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ChromaticAberration", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ClarityFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ClarityFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ClarityLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ClarityLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ColourBalanceAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ColourBalanceAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ColourFormat {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ColourFormat", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Colourise {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Colourise", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ColourRange {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ColourRange", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Colours {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Colours", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Convert {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Convert", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ConvertToImageResource {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ConvertToImageResource", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ConvertToPictureFrame {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ConvertToPictureFrame", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ConvertToTextFrame {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ConvertToTextFrame", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_CrossReferences {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_CrossReferences", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_CurvesAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_CurvesAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_CustomBlurFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_CustomBlurFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_CustomWorkspaceDefault {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_CustomWorkspaceDefault", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Defaults {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Defaults", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DeformFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DeformFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DeformGroup {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DeformGroup", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DefringeFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DefringeFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DefringeLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DefringeLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Deinterlace {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Deinterlace", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DeinterlaceEven {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DeinterlaceEven", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DeinterlaceOdd {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DeinterlaceOdd", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DenoiseFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DenoiseFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DenoiseLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DenoiseLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DepthOfFieldFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DepthOfFieldFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DepthOfFieldLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DepthOfFieldLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Detect {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Detect", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectDepth {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectDepth", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Detected_None {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Detected_None", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectEdges {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectEdges", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectedObjects {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectedObjects", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectedRegions {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectedRegions", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectHorizontalEdges {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectHorizontalEdges", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectNormals {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectNormals", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DetectVerticalEdges {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DetectVerticalEdges", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Develop {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Develop", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DiffuseFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DiffuseFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DiffuseGlowFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DiffuseGlowFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DiffuseGlowLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DiffuseGlowLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DiffuseLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DiffuseLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DisplacementMapFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DisplacementMapFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DisplacementMapLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DisplacementMapLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Distort {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Distort", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DivideByAlpha {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DivideByAlpha", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document_Canvas {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document_Canvas", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document_Pages {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document_Pages", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document_Resize {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document_Resize", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document_RestoreSnapshot {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document_RestoreSnapshot", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Document_Setup {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Document_Setup", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DustAndScratchesLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DustAndScratchesLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_DustAndScratchFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_DustAndScratchFilter", resourceCulture);
            }
        }
    }
}
