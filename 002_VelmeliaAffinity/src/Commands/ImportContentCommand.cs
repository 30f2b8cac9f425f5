/*
 * Lets the user pick one or more importable files in an open-file dialog and passes the selection
 * to the application's batch import. The dialog is filtered to importable content and starts in
 * the folder remembered in WindowSettings. If showing the dialog throws, it is shown once more
 * with no initial folder. A second failure is logged and treated as a cancel. After a successful
 * pick, the folder of the first chosen file becomes the remembered path.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Affinity.Settings;
using System;
using System.Windows;
namespace Velmelia.Affinity.Commands
{
    public class ImportContentCommand : Command
    {
        #region Overrides
        public override bool CanExecute(object parameter)
        {
            return true;
        }
        public override void Execute(object parameter)
        {
            Window mainWindow = Application.Current.GetService<IWindowService>().MainWindow;
            WindowSettings settings = Application.Current.GetSettings<WindowSettings>();
            // Create our filter
            FileTypes.Filter filter = new FileTypes.Filter();
            // Resets the filter before the one flag used here is set.
            filter.Clear();
            filter.includeImportableContent = true;
            OpenFileDialog dialog = new OpenFileDialog();
            int selectedFilterIndex = 0;
            dialog.Filter = Velmelia.Interop.Persona.FileTypes.GetFilterText(filter, ref selectedFilterIndex);
            dialog.InitialDirectory = settings.LastOpenDocumentPath;
            dialog.Multiselect = true;
            bool cancelled = false;
            bool retry = true; // This handles a bug where the InitialDirectory is no longer avaliable (e.g. a disconnected network share or removed path) 
            // and an exception is thrown. We work around this by clearing out InitialDirectory and trying again
            while (true)
            {
                try
                {
                    // ShowDialog returns a nullable bool, so both false and null count as a
                    // cancel.
                    cancelled = !(dialog.ShowDialog(mainWindow) == true);
                }
                catch (Exception e)
                {
                    // The flag allows only one retry, so the loop shows the dialog at most twice
                    // before giving up.
                    if (retry)
                    {
                        dialog.InitialDirectory = null;
                        retry = false;
                        continue;
                    }
                    else
                    {
                        Logger.WriteLine(e.ToString());
                        cancelled = true;
                        break;
                    }
                }
                break;
            }
            if (!cancelled && dialog.FileNames.Length > 0)
            {
                // Only the first selected file's folder is saved as the next starting folder.
                settings.LastOpenDocumentPath = System.IO.Path.GetDirectoryName(dialog.FileNames[0]);
                Application.Current.ImportAffinityFilesBatch(dialog.FileNames);
            }
        }
        #endregion
    }
}
