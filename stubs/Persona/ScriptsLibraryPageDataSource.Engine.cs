// Stands in for the native engine: the half of the scripts library page that reads the library's
// categories and scripts from the engine (filtered on the search text) into Categories and
// Scripts, and hands the page's commands to the engine's script library: adding, renaming,
// deleting categories and scripts, editing, trusting, applying, importing and exporting scripts,
// categories and resources. The engine is not here: the library holds nothing, so the lists stay
// as they are and a command changes nothing.
using System;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ScriptsLibraryPageDataSource
    {
        public partial class Script
        {
            /// <summary>
            /// Whether the script carries resources (images, data) beside its code; a script of
            /// the stand-in library carries none.
            /// </summary>
            public bool HasResources
            {
                get { return false; }
            }
        }

        private void Update()
        {
        }

        private void AddCategory(object parameter)
        {
        }

        private void RenameCategory(object parameter)
        {
        }

        private void DeleteCategory(object parameter)
        {
        }

        private void RenameScript(object parameter)
        {
        }

        private void EditScriptDescription(object parameter)
        {
        }

        private void EditScript(object parameter)
        {
        }

        private void ToggleTrusted(object parameter)
        {
        }

        private void DeleteScript(object parameter)
        {
        }

        private void ApplyScript(object parameter)
        {
        }

        private void ImportCategory(object parameter)
        {
        }

        private void ExportCategory(object parameter)
        {
        }

        private void ImportScript(object parameter)
        {
        }

        private void ExportScript(object parameter)
        {
        }

        private void ImportResources(object parameter)
        {
        }

        private void ExportResources(object parameter)
        {
        }

        private void RemoveResources(object parameter)
        {
        }
    }
}
