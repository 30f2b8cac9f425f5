namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string TransformPageYPositionLabel {
            get {
                return ResourceManager.GetString("TransformPageYPositionLabel", resourceCulture);
            }
        }
        
        public static string TransformPageYPositionTooltip {
            get {
                return ResourceManager.GetString("TransformPageYPositionTooltip", resourceCulture);
            }
        }
        
        public static string TrialExpiredError {
            get {
                return ResourceManager.GetString("TrialExpiredError", resourceCulture);
            }
        }
        
        public static string TypeModelBoxesLabel {
            get {
                return ResourceManager.GetString("TypeModelBoxesLabel", resourceCulture);
            }
        }
        
        public static string TypeModelSlidersLabel {
            get {
                return ResourceManager.GetString("TypeModelSlidersLabel", resourceCulture);
            }
        }
        
        public static string TypeModelSwatchesLabel {
            get {
                return ResourceManager.GetString("TypeModelSwatchesLabel", resourceCulture);
            }
        }
        
        public static string TypeModelTintLabel {
            get {
                return ResourceManager.GetString("TypeModelTintLabel", resourceCulture);
            }
        }
        
        public static string TypeModelWheelLabel {
            get {
                return ResourceManager.GetString("TypeModelWheelLabel", resourceCulture);
            }
        }
        
        public static string UnableToRenameFill {
            get {
                return ResourceManager.GetString("UnableToRenameFill", resourceCulture);
            }
        }
        
        public static string UnhandledExceptionMessage {
            get {
                return ResourceManager.GetString("UnhandledExceptionMessage", resourceCulture);
            }
        }
        
        public static string UnhandledExceptionTitle {
            get {
                return ResourceManager.GetString("UnhandledExceptionTitle", resourceCulture);
            }
        }
        
        public static string UnignoreSpellingFormat {
            get {
                return ResourceManager.GetString("UnignoreSpellingFormat", resourceCulture);
            }
        }
        
        public static string UniversalLicenceName {
            get {
                return ResourceManager.GetString("UniversalLicenceName", resourceCulture);
            }
        }
        
        public static string UnknownError_Text {
            get {
                return ResourceManager.GetString("UnknownError_Text", resourceCulture);
            }
        }
        
        public static string UnlearnSpellingFormat {
            get {
                return ResourceManager.GetString("UnlearnSpellingFormat", resourceCulture);
            }
        }
        
        public static string UnlinkAffinityId_Text {
            get {
                return ResourceManager.GetString("UnlinkAffinityId_Text", resourceCulture);
            }
        }
        
        public static string UnlinkAffinityId_Title {
            get {
                return ResourceManager.GetString("UnlinkAffinityId_Title", resourceCulture);
            }
        }
        
        public static string UnpackageDocument_ErrorCaption {
            get {
                return ResourceManager.GetString("UnpackageDocument_ErrorCaption", resourceCulture);
            }
        }
        
        public static string UnpackageDocument_ErrorTitle {
            get {
                return ResourceManager.GetString("UnpackageDocument_ErrorTitle", resourceCulture);
            }
        }
        
        public static string UnpackageDocument_OverwriteCaption {
            get {
                return ResourceManager.GetString("UnpackageDocument_OverwriteCaption", resourceCulture);
            }
        }
        
        public static string UnpackageDocument_SelectPackageFolder {
            get {
                return ResourceManager.GetString("UnpackageDocument_SelectPackageFolder", resourceCulture);
            }
        }
        
        public static string UntitledDocumentExportFilename {
            get {
                return ResourceManager.GetString("UntitledDocumentExportFilename", resourceCulture);
            }
        }
        
        public static string UntitledDocumentName {
            get {
                return ResourceManager.GetString("UntitledDocumentName", resourceCulture);
            }
        }
        
        public static string UpdateAvailableButDocumentsOpenDescription {
            get {
                return ResourceManager.GetString("UpdateAvailableButDocumentsOpenDescription", resourceCulture);
            }
        }
        
        public static string UpdateAvailableCaption {
            get {
                return ResourceManager.GetString("UpdateAvailableCaption", resourceCulture);
            }
        }
        
        public static string UpdateAvailableDescription {
            get {
                return ResourceManager.GetString("UpdateAvailableDescription", resourceCulture);
            }
        }
        
        public static string UpdateDialog_CalculatingDownload {
            get {
                return ResourceManager.GetString("UpdateDialog_CalculatingDownload", resourceCulture);
            }
        }
        
        public static string UpdateDialog_Download {
            get {
                return ResourceManager.GetString("UpdateDialog_Download", resourceCulture);
            }
        }
        
        public static string UpdateDialog_DownloadingBlocks {
            get {
                return ResourceManager.GetString("UpdateDialog_DownloadingBlocks", resourceCulture);
            }
        }
        
        public static string UpdateDialog_Install {
            get {
                return ResourceManager.GetString("UpdateDialog_Install", resourceCulture);
            }
        }
        
        public static string UpdateDialog_Installing {
            get {
                return ResourceManager.GetString("UpdateDialog_Installing", resourceCulture);
            }
        }
        
        public static string UpdateDialog_NotNow {
            get {
                return ResourceManager.GetString("UpdateDialog_NotNow", resourceCulture);
            }
        }
        
        public static string UpdateDialog_Queued {
            get {
                return ResourceManager.GetString("UpdateDialog_Queued", resourceCulture);
            }
        }
        
        public static string UpdateDialog_TimeoutError {
            get {
                return ResourceManager.GetString("UpdateDialog_TimeoutError", resourceCulture);
            }
        }
        
        public static string UpdateDialog_UnknownError {
            get {
                return ResourceManager.GetString("UpdateDialog_UnknownError", resourceCulture);
            }
        }
        
        public static string UserStatus_Close {
            get {
                return ResourceManager.GetString("UserStatus_Close", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoContentDownloadEnabled_Caption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoContentDownloadEnabled_Caption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_None {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_None", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo100MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo100MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo10MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo10MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo200MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo200MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo25MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo25MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo500MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo500MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_AutoDownloadLimit_UpTo50MB {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_AutoDownloadLimit_UpTo50MB", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_BrowseFontsStore_Caption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_BrowseFontsStore_Caption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_Entitlements_BuyOnline {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_Entitlements_BuyOnline", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_Entitlements_Purchased {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_Entitlements_Purchased", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_Entitlements_SubscriptionActive {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_Entitlements_SubscriptionActive", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Assets_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Assets_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Brushes_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Brushes_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Font_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Font_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Luts_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Luts_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Macros_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Macros_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Palette_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Palette_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Styles_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Styles_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FilterButton_Template_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FilterButton_Template_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_FontActivationInfo {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_FontActivationInfo", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_IncludedFiles {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_IncludedFiles", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_LearnMore {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_LearnMore", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_NoPurchases {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_NoPurchases", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_OptimisedDeliveryTooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_OptimisedDeliveryTooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Assets_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Assets_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Brushes_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Brushes_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Font_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Font_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Gradients_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Gradients_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Luts_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Luts_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Macros_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Macros_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_ObjectStyles_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_ObjectStyles_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Palette_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Palette_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_PixelBrushes_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_PixelBrushes_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Resource_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Resource_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Template_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Template_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_Test_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_Test_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_PackIdentity_VectorBrushes_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_PackIdentity_VectorBrushes_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_ResourceIdentity_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_ResourceIdentity_Tooltip", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_SyncState_Offline {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_SyncState_Offline", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_SyncState_Resyncing {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_SyncState_Resyncing", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_SyncState_SyncFailed {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_SyncState_SyncFailed", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_SyncState_SyncFailing {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_SyncState_SyncFailing", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Bundle_PopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Bundle_PopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Bundle_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Bundle_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Pack_PopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Pack_PopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Blocked_Pack_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Blocked_Pack_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Complete_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Complete_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Complete_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Complete_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Bundle_PopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Bundle_PopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Bundle_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Bundle_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Bundle_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Bundle_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Font_LockActionPopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Font_LockActionPopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Font_TransferPopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Font_TransferPopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Font_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Font_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Fontsmith_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Fontsmith_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Pack_PopupText_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Pack_PopupText_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Pack_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Pack_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Failed_Pack_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Failed_Pack_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_HasUpdate_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_HasUpdate_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_HasUpdate_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_HasUpdate_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_InProgress_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_InProgress_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_InProgress_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_InProgress_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Installing_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Installing_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Installing_Caption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Installing_Caption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Installing_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Installing_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Installing_WaitCaption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Installing_WaitCaption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_ObtainingUri_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_ObtainingUri_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_ObtainingUri_Caption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_ObtainingUri_Caption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_ObtainingUri_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_ObtainingUri_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Partial_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Partial_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Pending_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Pending_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Pending_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Pending_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Uninstalling_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Uninstalling_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Uninstalling_Caption {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Uninstalling_Caption", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Uninstalling_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Uninstalling_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupText_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupText_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Bundle_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupText_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupText_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Pack_PopupTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsupported_Pack_Vague {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsupported_Pack_Vague", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsyncable_Bundle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsyncable_Bundle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_TransferState_Unsyncable_Pack {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_TransferState_Unsyncable_Pack", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallAll_PromptText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallAll_PromptText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallAll_PromptTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallAll_PromptTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallBundle_PromptText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallBundle_PromptText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallBundle_PromptTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallBundle_PromptTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallPack_PromptText {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallPack_PromptText", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_UninstallPack_PromptTitle {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_UninstallPack_PromptTitle", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_ViewLicence {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_ViewLicence", resourceCulture);
            }
        }
        
        public static string UserStatus_ContentExplorer_ViewResource {
            get {
                return ResourceManager.GetString("UserStatus_ContentExplorer_ViewResource", resourceCulture);
            }
        }
        
        public static string UserStatus_Deactivate_Message {
            get {
                return ResourceManager.GetString("UserStatus_Deactivate_Message", resourceCulture);
            }
        }
        
        public static string UserStatus_Deactivate_Title {
            get {
                return ResourceManager.GetString("UserStatus_Deactivate_Title", resourceCulture);
            }
        }
        
        public static string UserStatus_DeactivateLicence {
            get {
                return ResourceManager.GetString("UserStatus_DeactivateLicence", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_Advanced {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_Advanced", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_CheckLicence {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_CheckLicence", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_ActivateAll {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_ActivateAll", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_CancelAll {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_CancelAll", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_CheckConnectivity {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_CheckConnectivity", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_CheckCredentials {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_CheckCredentials", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_DeactivateAll {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_DeactivateAll", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_Diagnostics {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_Diagnostics", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_DownloadAll {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_DownloadAll", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_ListIncompatiblePacks {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_ListIncompatiblePacks", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_OptimiseContentDelivery {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_OptimiseContentDelivery", resourceCulture);
            }
        }
        
        public static string UserStatus_MyAccount_ContextMenu_OptimiseContentDelivery_Tooltip {
            get {
                return ResourceManager.GetString("UserStatus_MyAccount_ContextMenu_OptimiseContentDelivery_Tooltip", resourceCulture);
            }
        }
    }
}
