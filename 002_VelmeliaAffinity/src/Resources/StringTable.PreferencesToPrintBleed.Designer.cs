namespace Velmelia.Affinity.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringTable {
        
        public static string PreferencesDialog_PerturbZeroEXRAlpha {
            get {
                return ResourceManager.GetString("PreferencesDialog_PerturbZeroEXRAlpha", resourceCulture);
            }
        }

        public static string PreferencesDialog_Picas {
            get {
                return ResourceManager.GetString("PreferencesDialog_Picas", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Pixels {
            get {
                return ResourceManager.GetString("PreferencesDialog_Pixels", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Points {
            get {
                return ResourceManager.GetString("PreferencesDialog_Points", resourceCulture);
            }
        }

        public static string PreferencesDialog_PostDivideOpenEXRByAlpha {
            get {
                return ResourceManager.GetString("PreferencesDialog_PostDivideOpenEXRByAlpha", resourceCulture);
            }
        }

        public static string PreferencesDialog_PreferEMFPaste {
            get {
                return ResourceManager.GetString("PreferencesDialog_PreferEMFPaste", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_PreserveUnicodeBreaksOnPlainTextCopy {
            get {
                return ResourceManager.GetString("PreferencesDialog_PreserveUnicodeBreaksOnPlainTextCopy", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RAMUsageLimit {
            get {
                return ResourceManager.GetString("PreferencesDialog_RAMUsageLimit", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RefineHEICDepthMaps {
            get {
                return ResourceManager.GetString("PreferencesDialog_RefineHEICDepthMaps", resourceCulture);
            }
        }

        public static string PreferencesDialog_RelativeColorimetric {
            get {
                return ResourceManager.GetString("PreferencesDialog_RelativeColorimetric", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Renderer {
            get {
                return ResourceManager.GetString("PreferencesDialog_Renderer", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RenderingIntent {
            get {
                return ResourceManager.GetString("PreferencesDialog_RenderingIntent", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ReopenDocumentOnStartup {
            get {
                return ResourceManager.GetString("PreferencesDialog_ReopenDocumentOnStartup", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RequiresRestart {
            get {
                return ResourceManager.GetString("PreferencesDialog_RequiresRestart", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RequiresRestartBrackets {
            get {
                return ResourceManager.GetString("PreferencesDialog_RequiresRestartBrackets", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Reset {
            get {
                return ResourceManager.GetString("PreferencesDialog_Reset", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBeta_ProgressText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBeta_ProgressText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBeta_WarningText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBeta_WarningText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToFactory_AlertText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToFactory_AlertText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToFactory_AlertTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToFactory_AlertTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToFactory_ButtonText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToFactory_ButtonText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToFactory_ResetButtonText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToFactory_ResetButtonText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_AdditionalDiskSpaceNote {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_AdditionalDiskSpaceNote", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_AlertText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_AlertText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_AlertTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_AlertTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_ButtonText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_ButtonText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_CopyButtonText {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_CopyButtonText", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_InsufficientDiskSpaceNote {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_InsufficientDiskSpaceNote", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBetaToRelease_NoAdditionalDiskSpaceNote {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBetaToRelease_NoAdditionalDiskSpaceNote", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetBrushes {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetBrushes", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetFills {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetFills", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetFonts {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetFonts", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetObjectStyles {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetObjectStyles", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetTextStyles {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetTextStyles", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ResetUserDefaults {
            get {
                return ResourceManager.GetString("PreferencesDialog_ResetUserDefaults", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RetinaRendering {
            get {
                return ResourceManager.GetString("PreferencesDialog_RetinaRendering", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RGBColourProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_RGBColourProfile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_RGBUColourProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_RGBUColourProfile", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SafeStockSearchResultsOnly {
            get {
                return ResourceManager.GetString("PreferencesDialog_SafeStockSearchResultsOnly", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Saturation {
            get {
                return ResourceManager.GetString("PreferencesDialog_Saturation", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Save {
            get {
                return ResourceManager.GetString("PreferencesDialog_Save", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SaveOverPSD {
            get {
                return ResourceManager.GetString("PreferencesDialog_SaveOverPSD", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SaveOverPSDWarning {
            get {
                return ResourceManager.GetString("PreferencesDialog_SaveOverPSDWarning", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SaveThumbnailsWithDocuments {
            get {
                return ResourceManager.GetString("PreferencesDialog_SaveThumbnailsWithDocuments", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Seconds {
            get {
                return ResourceManager.GetString("PreferencesDialog_Seconds", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SelectObjectWhenIntersectsWithSelectionMarquee {
            get {
                return ResourceManager.GetString("PreferencesDialog_SelectObjectWhenIntersectsWithSelectionMarquee", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ShowBrushPreviews {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowBrushPreviews", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ShowLinesInPoints {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowLinesInPoints", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ShowSelectionInLayersPanel {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowSelectionInLayersPanel", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ShowTextInPoints {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowTextInPoints", resourceCulture);
            }
        }

        public static string PreferencesDialog_Small {
            get {
                return ResourceManager.GetString("PreferencesDialog_Small", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Small_ToolTip {
            get {
                return ResourceManager.GetString("PreferencesDialog_Small_ToolTip", resourceCulture);
            }
        }

        public static string PreferencesDialog_SmartCopyPaste {
            get {
                return ResourceManager.GetString("PreferencesDialog_SmartCopyPaste", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SmartCopyPaste_ToolTip {
            get {
                return ResourceManager.GetString("PreferencesDialog_SmartCopyPaste_ToolTip", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_SynchroniseToolsBetweenDocuments {
            get {
                return ResourceManager.GetString("PreferencesDialog_SynchroniseToolsBetweenDocuments", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TabletInputMethod {
            get {
                return ResourceManager.GetString("PreferencesDialog_TabletInputMethod", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TabletPolicy_HighPrecision {
            get {
                return ResourceManager.GetString("PreferencesDialog_TabletPolicy_HighPrecision", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TabletPolicy_LowPrecision {
            get {
                return ResourceManager.GetString("PreferencesDialog_TabletPolicy_LowPrecision", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TabletPolicy_WindowsInk {
            get {
                return ResourceManager.GetString("PreferencesDialog_TabletPolicy_WindowsInk", resourceCulture);
            }
        }

        public static string PreferencesDialog_Text {
            get {
                return ResourceManager.GetString("PreferencesDialog_Text", resourceCulture);
            }
        }

        public static string PreferencesDialog_Title {
            get {
                return ResourceManager.GetString("PreferencesDialog_Title", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TitleExceptions {
            get {
                return ResourceManager.GetString("PreferencesDialog_TitleExceptions", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ToolHandleSize {
            get {
                return ResourceManager.GetString("PreferencesDialog_ToolHandleSize", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Tools {
            get {
                return ResourceManager.GetString("PreferencesDialog_Tools", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ToolsPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_ToolsPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TooltipDelay {
            get {
                return ResourceManager.GetString("PreferencesDialog_TooltipDelay", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_TouchForGesturesOnly {
            get {
                return ResourceManager.GetString("PreferencesDialog_TouchForGesturesOnly", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIAccent {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIAccent", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIAccent_Custom {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIAccent_Custom", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIAccent_Default {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIAccent_Default", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIAccent_Manual {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIAccent_Manual", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIAccent_System {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIAccent_System", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIContrast {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIContrast", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIContrast_Default {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIContrast_Default", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIContrast_High {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIContrast_High", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIGamma {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIGamma", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIPageTitle {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIPageTitle", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UIStyle {
            get {
                return ResourceManager.GetString("PreferencesDialog_UIStyle", resourceCulture);
            }
        }

        public static string PreferencesDialog_UITextGamma {
            get {
                return ResourceManager.GetString("PreferencesDialog_UITextGamma", resourceCulture);
            }
        }

        public static string PreferencesDialog_UndoLimit {
            get {
                return ResourceManager.GetString("PreferencesDialog_UndoLimit", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UseAltScrollWheelToRotate {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseAltScrollWheelToRotate", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UseColourPickerMagnifyingGlass {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseColourPickerMagnifyingGlass", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UseMouseWheelToZoom {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseMouseWheelToZoom", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UsePreciseClipping {
            get {
                return ResourceManager.GetString("PreferencesDialog_UsePreciseClipping", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UseScrubbyZoom {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseScrubbyZoom", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_UseShiftKeyForToolSwitch {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseShiftKeyForToolSwitch", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_ViewQuality {
            get {
                return ResourceManager.GetString("PreferencesDialog_ViewQuality", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_WarnWhenAssigningWorkingProfileToUnprofiledFiles {
            get {
                return ResourceManager.GetString("PreferencesDialog_WarnWhenAssigningWorkingProfileToUnprofiledFiles", resourceCulture);
            }
        }
        
        public static string PreferencesDialog_Workspaces {
            get {
                return ResourceManager.GetString("PreferencesDialog_Workspaces", resourceCulture);
            }
        }

        public static string PreferencesDialog_Yards {
            get {
                return ResourceManager.GetString("PreferencesDialog_Yards", resourceCulture);
            }
        }
        
        public static string PreferencesPage_Add {
            get {
                return ResourceManager.GetString("PreferencesPage_Add", resourceCulture);
            }
        }
        
        public static string PreferencesPage_Remove {
            get {
                return ResourceManager.GetString("PreferencesPage_Remove", resourceCulture);
            }
        }
        
        public static string PreferencesRestartRequired {
            get {
                return ResourceManager.GetString("PreferencesRestartRequired", resourceCulture);
            }
        }
        
        public static string Preflight_CheckNow {
            get {
                return ResourceManager.GetString("Preflight_CheckNow", resourceCulture);
            }
        }
        
        public static string Preflight_CheckNow_ToolTip {
            get {
                return ResourceManager.GetString("Preflight_CheckNow_ToolTip", resourceCulture);
            }
        }

        public static string Preflight_Comment {
            get {
                return ResourceManager.GetString("Preflight_Comment", resourceCulture);
            }
        }
        
        public static string Preflight_CommentDialog_Title {
            get {
                return ResourceManager.GetString("Preflight_CommentDialog_Title", resourceCulture);
            }
        }
        
        public static string Preflight_Fix {
            get {
                return ResourceManager.GetString("Preflight_Fix", resourceCulture);
            }
        }
        
        public static string Preflight_Master {
            get {
                return ResourceManager.GetString("Preflight_Master", resourceCulture);
            }
        }
        
        public static string Preflight_Page_ToolTip {
            get {
                return ResourceManager.GetString("Preflight_Page_ToolTip", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileEditTitle {
            get {
                return ResourceManager.GetString("Preflight_ProfileEditTitle", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileMenu_Check {
            get {
                return ResourceManager.GetString("Preflight_ProfileMenu_Check", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileMenu_CreatePreset {
            get {
                return ResourceManager.GetString("Preflight_ProfileMenu_CreatePreset", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileMenu_Edit {
            get {
                return ResourceManager.GetString("Preflight_ProfileMenu_Edit", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileMenu_ManagePresets {
            get {
                return ResourceManager.GetString("Preflight_ProfileMenu_ManagePresets", resourceCulture);
            }
        }
        
        public static string Preflight_ProfileMenu_Profile {
            get {
                return ResourceManager.GetString("Preflight_ProfileMenu_Profile", resourceCulture);
            }
        }
        
        public static string Preflight_SortByMenu_PageNumber {
            get {
                return ResourceManager.GetString("Preflight_SortByMenu_PageNumber", resourceCulture);
            }
        }
        
        public static string Preflight_SortByMenu_Type {
            get {
                return ResourceManager.GetString("Preflight_SortByMenu_Type", resourceCulture);
            }
        }
        
        public static string Preflight_Status_Disabled {
            get {
                return ResourceManager.GetString("Preflight_Status_Disabled", resourceCulture);
            }
        }
        
        public static string Preflight_Status_Errors {
            get {
                return ResourceManager.GetString("Preflight_Status_Errors", resourceCulture);
            }
        }
        
        public static string Preflight_Status_Ok {
            get {
                return ResourceManager.GetString("Preflight_Status_Ok", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Export {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Export", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Export_ToolTip {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Export_ToolTip", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Live {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Live", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Live_ToolTip {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Live_ToolTip", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Never {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Never", resourceCulture);
            }
        }
        
        public static string Preflight_Trigger_Never_ToolTip {
            get {
                return ResourceManager.GetString("Preflight_Trigger_Never_ToolTip", resourceCulture);
            }
        }
        
        public static string PreflightPageShortTitle {
            get {
                return ResourceManager.GetString("PreflightPageShortTitle", resourceCulture);
            }
        }
        
        public static string PreflightPageTitle {
            get {
                return ResourceManager.GetString("PreflightPageTitle", resourceCulture);
            }
        }
        
        public static string PreflightWorkspace {
            get {
                return ResourceManager.GetString("PreflightWorkspace", resourceCulture);
            }
        }
        
        public static string PreservationStrategy_Accuracy {
            get {
                return ResourceManager.GetString("PreservationStrategy_Accuracy", resourceCulture);
            }
        }
        
        public static string PreservationStrategy_Editability {
            get {
                return ResourceManager.GetString("PreservationStrategy_Editability", resourceCulture);
            }
        }
        
        public static string PresetsManager_AddPresetError_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_AddPresetError_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_AddPresetError_Title {
            get {
                return ResourceManager.GetString("PresetsManager_AddPresetError_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_CreateCategory_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_CreateCategory_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_CreateCategory_Title {
            get {
                return ResourceManager.GetString("PresetsManager_CreateCategory_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_DeleteCategory_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_DeleteCategory_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_DeleteCategory_Title {
            get {
                return ResourceManager.GetString("PresetsManager_DeleteCategory_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_DeletePreset_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_DeletePreset_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_DeletePreset_Title {
            get {
                return ResourceManager.GetString("PresetsManager_DeletePreset_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_Export_Title {
            get {
                return ResourceManager.GetString("PresetsManager_Export_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_ExportError_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_ExportError_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_ExportError_Description {
            get {
                return ResourceManager.GetString("PresetsManager_ExportError_Description", resourceCulture);
            }
        }
        
        public static string PresetsManager_Filter_None {
            get {
                return ResourceManager.GetString("PresetsManager_Filter_None", resourceCulture);
            }
        }
        
        public static string PresetsManager_Import_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_Import_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_FailedCouldNotOpenFile {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_FailedCouldNotOpenFile", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_FailedInvalidFile {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_FailedInvalidFile", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_FailedOther {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_FailedOther", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_NoPresetsAdded {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_NoPresetsAdded", resourceCulture);
            }
        }
        
        public static string PresetsManager_ImportError_NoPresetsFound {
            get {
                return ResourceManager.GetString("PresetsManager_ImportError_NoPresetsFound", resourceCulture);
            }
        }
        
        public static string PresetsManager_RenameCategory_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_RenameCategory_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_RenameCategory_Title {
            get {
                return ResourceManager.GetString("PresetsManager_RenameCategory_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_RenamePreset_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_RenamePreset_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_RenamePreset_Title {
            get {
                return ResourceManager.GetString("PresetsManager_RenamePreset_Title", resourceCulture);
            }
        }
        
        public static string PresetsManager_RevertPreset_Caption {
            get {
                return ResourceManager.GetString("PresetsManager_RevertPreset_Caption", resourceCulture);
            }
        }
        
        public static string PresetsManager_RevertPreset_Title {
            get {
                return ResourceManager.GetString("PresetsManager_RevertPreset_Title", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_Button_CreateCategory {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_Button_CreateCategory", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_Button_Export {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_Button_Export", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_Button_Import {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_Button_Import", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_Button_Restore {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_Button_Restore", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_Label_Filter {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_Label_Filter", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_MenuItem_DeleteCategory {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_MenuItem_DeleteCategory", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_MenuItem_Export {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_MenuItem_Export", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_MenuItem_Import {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_MenuItem_Import", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_MenuItem_RenameCategory {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_MenuItem_RenameCategory", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_MenuItem_RestoreCategory {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_MenuItem_RestoreCategory", resourceCulture);
            }
        }
        
        public static string PresetsManagerDialog_TitleLabel {
            get {
                return ResourceManager.GetString("PresetsManagerDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_DisplayEmulation {
            get {
                return ResourceManager.GetString("Preview32BitPage_DisplayEmulation", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_DisplayTransform {
            get {
                return ResourceManager.GetString("Preview32BitPage_DisplayTransform", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_DisplayTransform_Linear {
            get {
                return ResourceManager.GetString("Preview32BitPage_DisplayTransform_Linear", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_DisplayTransform_OCIO {
            get {
                return ResourceManager.GetString("Preview32BitPage_DisplayTransform_OCIO", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_DisplayTransform_Unmanaged {
            get {
                return ResourceManager.GetString("Preview32BitPage_DisplayTransform_Unmanaged", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_EnableHDR {
            get {
                return ResourceManager.GetString("Preview32BitPage_EnableHDR", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_Exposure {
            get {
                return ResourceManager.GetString("Preview32BitPage_Exposure", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_Gamma {
            get {
                return ResourceManager.GetString("Preview32BitPage_Gamma", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClip {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClip", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClipping {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClipping", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClipping_Max {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClipping_Max", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClipping_MaxPeak {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClipping_MaxPeak", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClipping_None {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClipping_None", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_HDRClipping_SDR {
            get {
                return ResourceManager.GetString("Preview32BitPage_HDRClipping_SDR", resourceCulture);
            }
        }
        
        public static string Preview32BitPage_MonitorReferenceWhite {
            get {
                return ResourceManager.GetString("Preview32BitPage_MonitorReferenceWhite", resourceCulture);
            }
        }

        public static string Preview32BitPageShortTitle {
            get {
                return ResourceManager.GetString("Preview32BitPageShortTitle", resourceCulture);
            }
        }
        
        public static string Preview32BitPageTitle {
            get {
                return ResourceManager.GetString("Preview32BitPageTitle", resourceCulture);
            }
        }
        
        public static string PreviewModeGroup_Text {
            get {
                return ResourceManager.GetString("PreviewModeGroup_Text", resourceCulture);
            }
        }
        
        public static string PreviouslyViewedSpread_PageToolTip {
            get {
                return ResourceManager.GetString("PreviouslyViewedSpread_PageToolTip", resourceCulture);
            }
        }
        
        public static string PrintBleedAndMarks_EdgeOnly {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_EdgeOnly", resourceCulture);
            }
        }
        
        public static string PrintBleedAndMarks_IncludeBleed {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludeBleed", resourceCulture);
            }
        }
        
        public static string PrintBleedAndMarks_IncludeColourBars {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludeColourBars", resourceCulture);
            }
        }
    }
}
