// Stands in for the native engine: the strings that the interop layer's string classes read from
// the engine's localised string table. The table is not here: each string is its own name with
// the words spaced out, as the program's resource files give them.
namespace Velmelia.Interop.Persona
{
    public abstract partial class CloudStrings
    {
        public static string SignOutButtonText => "Sign Out Button Text";

        public static string SignOutPromptText => "Sign Out Prompt Text";

        public static string SignOutPromptTitle => "Sign Out Prompt Title";
    }
}

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class ScriptingStrings
    {
        public static string Cancel => "Cancel";

        public static string ClosePromptInfo => "Close Prompt Info";

        /// <summary>
        /// The name follows the spaced-out key after one space, so the name "A" gives "Close Prompt
        /// Message A"; the engine takes this text from its localised string table instead.
        /// </summary>
        public static string ClosePromptMessage(string name) => "Close Prompt Message " + name;

        public static string DefaultPermissionsHeader => "Default Permissions Header";

        public static string DontSave => "Dont Save";

        public static string EnableScriptingDisabledByAdminTooltip => "Enable Scripting Disabled By Admin Tooltip";

        public static string LogConsoleClear => "Log Console Clear";

        public static string LogConsoleCopyMessage => "Log Console Copy Message";

        public static string LogConsoleCopyMessages => "Log Console Copy Messages";

        public static string LogConsoleCopyRow => "Log Console Copy Row";

        public static string LogConsoleCopyRows => "Log Console Copy Rows";

        public static string LogConsoleError => "Log Console Error";

        public static string LogConsoleExport => "Log Console Export";

        public static string LogConsoleExportErrorTitle => "Log Console Export Error Title";

        public static string LogConsoleFilterLevel => "Log Console Filter Level";

        public static string LogConsoleFilterMessage => "Log Console Filter Message";

        public static string LogConsoleInformation => "Log Console Information";

        public static string LogConsoleRows => "Log Console Rows";

        public static string LogConsoleThread => "Log Console Thread";

        public static string Save => "Save";

        public static string ScriptFoldersHeader => "Script Folders Header";

        public static string ScriptingPreferencesPageTitle => "Scripting Preferences Page Title";

        public static string SelectScriptFolderTitle => "Select Script Folder Title";
    }
}
