namespace Velmelia.Affinity.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up the strings of the account registration control.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppStoreRegistrationStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AppStoreRegistrationStrings() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velmelia.Affinity.Resources.AppStoreRegistrationStrings", typeof(AppStoreRegistrationStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AccountCreatedDescription {
            get {
                return ResourceManager.GetString("AccountCreatedDescription", resourceCulture);
            }
        }

        public static string AccountCreatedHeader {
            get {
                return ResourceManager.GetString("AccountCreatedHeader", resourceCulture);
            }
        }

        public static string AccountCreationInstructions_NotNowLine1 {
            get {
                return ResourceManager.GetString("AccountCreationInstructions_NotNowLine1", resourceCulture);
            }
        }

        public static string BeginRegistrationError {
            get {
                return ResourceManager.GetString("BeginRegistrationError", resourceCulture);
            }
        }

        public static string CompleteRegistration {
            get {
                return ResourceManager.GetString("CompleteRegistration", resourceCulture);
            }
        }

        public static string CreateAccount {
            get {
                return ResourceManager.GetString("CreateAccount", resourceCulture);
            }
        }

        public static string CustomerIDError {
            get {
                return ResourceManager.GetString("CustomerIDError", resourceCulture);
            }
        }

        public static string CustomerIDError_Verbose {
            get {
                return ResourceManager.GetString("CustomerIDError_Verbose", resourceCulture);
            }
        }

        public static string NextButton {
            get {
                return ResourceManager.GetString("NextButton", resourceCulture);
            }
        }

        public static string NoAccountBenefit1 {
            get {
                return ResourceManager.GetString("NoAccountBenefit1", resourceCulture);
            }
        }

        public static string NoAccountBenefit2 {
            get {
                return ResourceManager.GetString("NoAccountBenefit2", resourceCulture);
            }
        }

        public static string NoAccountBenefit3 {
            get {
                return ResourceManager.GetString("NoAccountBenefit3", resourceCulture);
            }
        }

        public static string NoAccountBenefitNotNow1 {
            get {
                return ResourceManager.GetString("NoAccountBenefitNotNow1", resourceCulture);
            }
        }

        public static string NoAccountBenefitNotNow2 {
            get {
                return ResourceManager.GetString("NoAccountBenefitNotNow2", resourceCulture);
            }
        }

        public static string NoAccountBenefitNotNow2_UpToDate {
            get {
                return ResourceManager.GetString("NoAccountBenefitNotNow2_UpToDate", resourceCulture);
            }
        }

        public static string NoAccountBenefitSignIn1 {
            get {
                return ResourceManager.GetString("NoAccountBenefitSignIn1", resourceCulture);
            }
        }

        public static string NoAccountBenefitSignIn2 {
            get {
                return ResourceManager.GetString("NoAccountBenefitSignIn2", resourceCulture);
            }
        }

        public static string NoAccountBenefitSignIn3 {
            get {
                return ResourceManager.GetString("NoAccountBenefitSignIn3", resourceCulture);
            }
        }

        public static string NoAccountBenefitUniversalSignIn1 {
            get {
                return ResourceManager.GetString("NoAccountBenefitUniversalSignIn1", resourceCulture);
            }
        }

        public static string NoAccountBenefitUniversalSignIn2 {
            get {
                return ResourceManager.GetString("NoAccountBenefitUniversalSignIn2", resourceCulture);
            }
        }

        public static string NoAccountBenefitUniversalSignIn3 {
            get {
                return ResourceManager.GetString("NoAccountBenefitUniversalSignIn3", resourceCulture);
            }
        }

        public static string NoAccountHeader {
            get {
                return ResourceManager.GetString("NoAccountHeader", resourceCulture);
            }
        }

        public static string NoAccount_Text1 {
            get {
                return ResourceManager.GetString("NoAccount_Text1", resourceCulture);
            }
        }

        public static string NoAccount_Text2 {
            get {
                return ResourceManager.GetString("NoAccount_Text2", resourceCulture);
            }
        }

        public static string NoEmailReceived {
            get {
                return ResourceManager.GetString("NoEmailReceived", resourceCulture);
            }
        }

        public static string NotNow {
            get {
                return ResourceManager.GetString("NotNow", resourceCulture);
            }
        }

        public static string NotNowHeader {
            get {
                return ResourceManager.GetString("NotNowHeader", resourceCulture);
            }
        }

        public static string Register {
            get {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }

        public static string RegistrationTimeout {
            get {
                return ResourceManager.GetString("RegistrationTimeout", resourceCulture);
            }
        }

        public static string RemindMeLater {
            get {
                return ResourceManager.GetString("RemindMeLater", resourceCulture);
            }
        }

        public static string SignIn {
            get {
                return ResourceManager.GetString("SignIn", resourceCulture);
            }
        }

        public static string SignInDescription {
            get {
                return ResourceManager.GetString("SignInDescription", resourceCulture);
            }
        }

        public static string SignInHeader {
            get {
                return ResourceManager.GetString("SignInHeader", resourceCulture);
            }
        }

        public static string SignIn_Text {
            get {
                return ResourceManager.GetString("SignIn_Text", resourceCulture);
            }
        }

        public static string TraceIdDescription {
            get {
                return ResourceManager.GetString("TraceIdDescription", resourceCulture);
            }
        }

        public static string ValidatingSubHeader {
            get {
                return ResourceManager.GetString("ValidatingSubHeader", resourceCulture);
            }
        }
    }
}
