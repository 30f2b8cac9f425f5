/*
 * Overrides the base text-insert command so the user first picks a text file in an open-file
 * dialog owned by the main window, then hands the chosen path to the inherited PerformInsert.
 */
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Microsoft.Win32;

namespace Velmelia.Affinity.Commands
{
    public class InsertTextFromFileCommand : Velmelia.Interop.Persona.Commands.InsertTextFromFileCommand
    {
        public override void Execute(object parameter)
        {
            Window parentWindow = GetService<IWindowService>().MainWindow;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckPathExists = true;
            dlg.Filter = FileTypes.GetFilterText(FileTypes.Text);

            // ShowDialog returns a nullable bool, and cancelling yields false, so nothing is
            // inserted.
            if (dlg.ShowDialog(parentWindow) == true)
            {
                InteropService iService = GetService<InteropService>();
                PerformInsert(dlg.FileName);
            }
        }
    }
}
