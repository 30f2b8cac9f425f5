namespace Velmelia.Affinity.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringTable {
        
        public static string PrinterSize_PRCEnvelope8 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope8", resourceCulture);
            }
        }
        
        public static string PrinterSize_PRCEnvelope8Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope8Rotated", resourceCulture);
            }
        }
        
        public static string PrinterSize_PRCEnvelope9 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope9", resourceCulture);
            }
        }
        
        public static string PrinterSize_PRCEnvelope9Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope9Rotated", resourceCulture);
            }
        }
        
        public static string PrinterSize_Quarto {
            get {
                return ResourceManager.GetString("PrinterSize_Quarto", resourceCulture);
            }
        }
        
        public static string PrinterSize_Statement {
            get {
                return ResourceManager.GetString("PrinterSize_Statement", resourceCulture);
            }
        }
        
        public static string PrinterSize_SuperA {
            get {
                return ResourceManager.GetString("PrinterSize_SuperA", resourceCulture);
            }
        }
        
        public static string PrinterSize_SuperB {
            get {
                return ResourceManager.GetString("PrinterSize_SuperB", resourceCulture);
            }
        }
        
        public static string PrinterSize_Tabloid {
            get {
                return ResourceManager.GetString("PrinterSize_Tabloid", resourceCulture);
            }
        }
        
        public static string PrinterSize_TabloidExtra {
            get {
                return ResourceManager.GetString("PrinterSize_TabloidExtra", resourceCulture);
            }
        }
        
        public static string PrinterSize_USStdFanfold {
            get {
                return ResourceManager.GetString("PrinterSize_USStdFanfold", resourceCulture);
            }
        }
        
        public static string PrintJobAborted {
            get {
                return ResourceManager.GetString("PrintJobAborted", resourceCulture);
            }
        }
        
        public static string PrintJobEmpty {
            get {
                return ResourceManager.GetString("PrintJobEmpty", resourceCulture);
            }
        }
        
        public static string PrintJobErrorTitle {
            get {
                return ResourceManager.GetString("PrintJobErrorTitle", resourceCulture);
            }
        }
        
        public static string PrintJobFailed {
            get {
                return ResourceManager.GetString("PrintJobFailed", resourceCulture);
            }
        }
        
        public static string PrintJobFailedOther {
            get {
                return ResourceManager.GetString("PrintJobFailedOther", resourceCulture);
            }
        }
        
        public static string PrintLayoutDialogMedia_Custom {
            get {
                return ResourceManager.GetString("PrintLayoutDialogMedia_Custom", resourceCulture);
            }
        }
        
        public static string PrintLayoutDialogMedia_DefinedByDriver {
            get {
                return ResourceManager.GetString("PrintLayoutDialogMedia_DefinedByDriver", resourceCulture);
            }
        }
        
        public static string PrintRange_Artboard {
            get {
                return ResourceManager.GetString("PrintRange_Artboard", resourceCulture);
            }
        }
        
        public static string PrintRange_Artboards {
            get {
                return ResourceManager.GetString("PrintRange_Artboards", resourceCulture);
            }
        }
        
        public static string PrintRange_CurrentPage {
            get {
                return ResourceManager.GetString("PrintRange_CurrentPage", resourceCulture);
            }
        }
        
        public static string PrintRange_Document {
            get {
                return ResourceManager.GetString("PrintRange_Document", resourceCulture);
            }
        }
        
        public static string PrintRange_EvenPages {
            get {
                return ResourceManager.GetString("PrintRange_EvenPages", resourceCulture);
            }
        }
        
        public static string PrintRange_OddPages {
            get {
                return ResourceManager.GetString("PrintRange_OddPages", resourceCulture);
            }
        }
        
        public static string PrintRange_SelectedChapters {
            get {
                return ResourceManager.GetString("PrintRange_SelectedChapters", resourceCulture);
            }
        }
        
        public static string PrintRange_Selection {
            get {
                return ResourceManager.GetString("PrintRange_Selection", resourceCulture);
            }
        }
        
        public static string PrintRange_WholeBook {
            get {
                return ResourceManager.GetString("PrintRange_WholeBook", resourceCulture);
            }
        }
        
        public static string PrintRasterizationDialogDPI_Label {
            get {
                return ResourceManager.GetString("PrintRasterizationDialogDPI_Label", resourceCulture);
            }
        }
        
        public static string PrintRasterizationDialogRasterizeDPI_Label {
            get {
                return ResourceManager.GetString("PrintRasterizationDialogRasterizeDPI_Label", resourceCulture);
            }
        }
        
        public static string PrintRasterizationDialogRasterizeDPI_ToolTip {
            get {
                return ResourceManager.GetString("PrintRasterizationDialogRasterizeDPI_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_AngularUnit_Degrees {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_AngularUnit_Degrees", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_AngularUnit_Degrees_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_AngularUnit_Degrees_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_AngularUnit_Radians {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_AngularUnit_Radians", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_AngularUnit_Radians_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_AngularUnit_Radians_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Constant_Description_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Constant_Description_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Constant_Name_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Constant_Name_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Constants_Button_Delete {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Constants_Button_Delete", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_CustomInputs_Label {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_CustomInputs_Label", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_Button_Add {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_Button_Add", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_Button_Delete {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_Button_Delete", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_Label {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_Label", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Create {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Create", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Delete {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Delete", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Manage {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Manage", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Rename {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Rename", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Replace {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Replace", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Equations_MenuItem_Revert {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Equations_MenuItem_Revert", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_Angle_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_Angle_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_CUI_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_CUI_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_Direction_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_Direction_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_HCUI_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_HCUI_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_R_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_R_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Input_Z_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Input_Z_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Inputs_Button_Add {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Inputs_Button_Add", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Preset_Combo_ToolTip {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Preset_Combo_ToolTip", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Preset_Label {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Preset_Label", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Values_MenuItem_Create {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Values_MenuItem_Create", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Values_MenuItem_Delete {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Values_MenuItem_Delete", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Values_MenuItem_Rename {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Values_MenuItem_Rename", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_Values_MenuItem_Replace {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_Values_MenuItem_Replace", resourceCulture);
            }
        }
        
        public static string ProceduralTextureControl_ValuesPreset_Label {
            get {
                return ResourceManager.GetString("ProceduralTextureControl_ValuesPreset_Label", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogActivateOverlay {
            get {
                return ResourceManager.GetString("ProductKeyDialogActivateOverlay", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDActivate {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDActivate", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDActivationSignInInfo {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDActivationSignInInfo", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDActivationSignInPrompt {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDActivationSignInPrompt", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDAuthenticationHeaderText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDAuthenticationHeaderText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDAuthenticationHeaderTextShort {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDAuthenticationHeaderTextShort", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDExpiredHeaderText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDExpiredHeaderText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDLogin {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDLogin", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDNoLicenceHeaderText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDNoLicenceHeaderText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDNoLogin {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDNoLogin", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDPurchaseThankYouBodyText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDPurchaseThankYouBodyText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDPurchaseThankYouHeaderText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDPurchaseThankYouHeaderText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDSignIn {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDSignIn", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDStartTrial {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDStartTrial", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDTrialAvailableBody {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDTrialAvailableBody", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDTrialAvailableHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDTrialAvailableHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDTrialStartBody {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDTrialStartBody", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityIDTrialStartHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityIDTrialStartHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityStoreWelcomeButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityStoreWelcomeButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityStoreWelcomeText {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityStoreWelcomeText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAffinityStoreWelcomeTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogAffinityStoreWelcomeTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAlreadyPurchasedLine1 {
            get {
                return ResourceManager.GetString("ProductKeyDialogAlreadyPurchasedLine1", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAlreadyPurchasedLine2 {
            get {
                return ResourceManager.GetString("ProductKeyDialogAlreadyPurchasedLine2", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppLicenceDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppLicenceDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppLicenceOSDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppLicenceOSDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppRegistrationHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppRegistrationHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppRegistrationSubHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppRegistrationSubHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppRegistrationSuccess {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppRegistrationSuccess", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppStoreRegisterAppSuccess {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppStoreRegisterAppSuccess", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppStoreRegisterSuccess {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppStoreRegisterSuccess", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogAppStoreRegisteUniversalSuccess {
            get {
                return ResourceManager.GetString("ProductKeyDialogAppStoreRegisteUniversalSuccess", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogBuyNow {
            get {
                return ResourceManager.GetString("ProductKeyDialogBuyNow", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWelvilorActivationErrorLearnMoreButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogWelvilorActivationErrorLearnMoreButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWelvilorActivationErrorTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogWelvilorActivationErrorTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWelvilorActivationFailureHeading {
            get {
                return ResourceManager.GetString("ProductKeyDialogWelvilorActivationFailureHeading", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWelvilorActivationFailureText {
            get {
                return ResourceManager.GetString("ProductKeyDialogWelvilorActivationFailureText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogWelvilorLicenceCheckLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogWelvilorLicenceCheckLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogContinueButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogContinueButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogCorporateTabLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogCorporateTabLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionCorporateLicenceExpired {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionCorporateLicenceExpired", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionCorporateNoLicence {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionCorporateNoLicence", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionGracePeriodContinuingText {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionGracePeriodContinuingText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionGracePeriodStartedText {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionGracePeriodStartedText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionGracePeriodUnavailableText {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionGracePeriodUnavailableText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionInvalidProductKeyEntered {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionInvalidProductKeyEntered", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionThankYouText {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionThankYouText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionTrialContinuing {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionTrialContinuing", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDescriptionTrialExpired {
            get {
                return ResourceManager.GetString("ProductKeyDialogDescriptionTrialExpired", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogDownloadAppsButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogDownloadAppsButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogEmailLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogEmailLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogEnterProductKeyButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogEnterProductKeyButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAffinityIDCreationHeadingText {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAffinityIDCreationHeadingText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAffinityIDCreationText {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAffinityIDCreationText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAffinityIDSignInHeadingText {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAffinityIDSignInHeadingText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAffinityIDStartTrial {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAffinityIDStartTrial", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAppStoreWelcomeButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAppStoreWelcomeButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAppStoreWelcomeCaption_Vague {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAppStoreWelcomeCaption_Vague", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAppStoreWelcomeCaption_WithDays {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAppStoreWelcomeCaption_WithDays", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogExperimentalAppStoreWelcomeTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogExperimentalAppStoreWelcomeTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogGetHelpButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogGetHelpButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogGotAUniversalLicence {
            get {
                return ResourceManager.GetString("ProductKeyDialogGotAUniversalLicence", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogGotAUniversalLicenceDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogGotAUniversalLicenceDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogIndividualTabLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogIndividualTabLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogInstructions {
            get {
                return ResourceManager.GetString("ProductKeyDialogInstructions", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogKeyLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogKeyLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLaunchAppButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogLaunchAppButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLaunchSpecificAppButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogLaunchSpecificAppButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLegacyAffinityLicenceButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogLegacyAffinityLicenceButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLegacyTrialError {
            get {
                return ResourceManager.GetString("ProductKeyDialogLegacyTrialError", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationDesignerTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationDesignerTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationFailure {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationFailure", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationPhotoTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationPhotoTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationPublisherTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationPublisherTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationSuccessful {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationSuccessful", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceActivationTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceActivationTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicenceExpiredHeader {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicenceExpiredHeader", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogLicencePriceDescription {
            get {
                return ResourceManager.GetString("ProductKeyDialogLicencePriceDescription", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogMyAccount {
            get {
                return ResourceManager.GetString("ProductKeyDialogMyAccount", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogNeedHelpButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogNeedHelpButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogOrganisationLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogOrganisationLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPasswordLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogPasswordLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPasteButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogPasteButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPurchaseButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogPurchaseButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPurchaseNowHeaderText {
            get {
                return ResourceManager.GetString("ProductKeyDialogPurchaseNowHeaderText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPurchaseNowHeaderText_Solo {
            get {
                return ResourceManager.GetString("ProductKeyDialogPurchaseNowHeaderText_Solo", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogPurchaseOverlay {
            get {
                return ResourceManager.GetString("ProductKeyDialogPurchaseOverlay", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogQuitButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogQuitButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogRegisterPurchase {
            get {
                return ResourceManager.GetString("ProductKeyDialogRegisterPurchase", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogRegistrationSuccessLine1 {
            get {
                return ResourceManager.GetString("ProductKeyDialogRegistrationSuccessLine1", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogRegistrationSuccessLine2 {
            get {
                return ResourceManager.GetString("ProductKeyDialogRegistrationSuccessLine2", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogRegistrationSuccessLine3 {
            get {
                return ResourceManager.GetString("ProductKeyDialogRegistrationSuccessLine3", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogRegistrationTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogRegistrationTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogSigningInButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogSigningInButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogSigningInText {
            get {
                return ResourceManager.GetString("ProductKeyDialogSigningInText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogSigningInTitle {
            get {
                return ResourceManager.GetString("ProductKeyDialogSigningInTitle", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStartTrialButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogStartTrialButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStartTrialLine1 {
            get {
                return ResourceManager.GetString("ProductKeyDialogStartTrialLine1", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStartTrialLine2 {
            get {
                return ResourceManager.GetString("ProductKeyDialogStartTrialLine2", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStillHaveQuestions {
            get {
                return ResourceManager.GetString("ProductKeyDialogStillHaveQuestions", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStillHaveQuestionsDescriptionAS {
            get {
                return ResourceManager.GetString("ProductKeyDialogStillHaveQuestionsDescriptionAS", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogStillHaveQuestionsDescriptionMSS {
            get {
                return ResourceManager.GetString("ProductKeyDialogStillHaveQuestionsDescriptionMSS", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogSwitchAccountButtonText {
            get {
                return ResourceManager.GetString("ProductKeyDialogSwitchAccountButtonText", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogThanksForDownloadingLabel {
            get {
                return ResourceManager.GetString("ProductKeyDialogThanksForDownloadingLabel", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTitleTrialExpired {
            get {
                return ResourceManager.GetString("ProductKeyDialogTitleTrialExpired", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialBackButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialBackButton", resourceCulture);
            }
        }
        
        public static string ProductKeyDialogTrialContinueButton {
            get {
                return ResourceManager.GetString("ProductKeyDialogTrialContinueButton", resourceCulture);
            }
        }
    }
}
