namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string CancelAccountCreation {
            get {
                return ResourceManager.GetString("CancelAccountCreation", resourceCulture);
            }
        }
        
        public static string CreateAccount_Text3_Tooltip {
            get {
                return ResourceManager.GetString("CreateAccount_Text3_Tooltip", resourceCulture);
            }
        }
        
        public static string PublisherWorkspace {
            get {
                return ResourceManager.GetString("PublisherWorkspace", resourceCulture);
            }
        }
        
        public static string StockPageProviderDepositPhoto {
            get {
                return ResourceManager.GetString("StockPageProviderDepositPhoto", resourceCulture);
            }
        }
        
        public static string UserStatus_BeginRegistration_ErrorText {
            get {
                return ResourceManager.GetString("UserStatus_BeginRegistration_ErrorText", resourceCulture);
            }
        }
        
        public static string UserStatus_CompleteRegistration_ErrorText {
            get {
                return ResourceManager.GetString("UserStatus_CompleteRegistration_ErrorText", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_HwId {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_HwId", resourceCulture);
            }
        }
        
        public static string UserStatus_RegistrationSessionExpired_Text {
            get {
                return ResourceManager.GetString("UserStatus_RegistrationSessionExpired_Text", resourceCulture);
            }
        }
        
        public static string UserStatus_RegistrationSessionUnknownError_Text {
            get {
                return ResourceManager.GetString("UserStatus_RegistrationSessionUnknownError_Text", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_ErrorText {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_ErrorText", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_Text {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_Text", resourceCulture);
            }
        }
        
        public static string UserStatus_SignOut_Text_Caveat {
            get {
                return ResourceManager.GetString("UserStatus_SignOut_Text_Caveat", resourceCulture);
            }
        }
        
        public static string UserStatus_Text {
            get {
                return ResourceManager.GetString("UserStatus_Text", resourceCulture);
            }
        }
        
        public static string UserStatus_WebViewLoadedHook_ErrorText {
            get {
                return ResourceManager.GetString("UserStatus_WebViewLoadedHook_ErrorText", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Geometry_Compound {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Geometry_Compound", resourceCulture);
            }
        }
    }
}
