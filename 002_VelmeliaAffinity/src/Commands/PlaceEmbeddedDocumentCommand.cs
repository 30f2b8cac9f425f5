/*
 * Lets the user choose one or more files of any supported type and embeds them into the current
 * view through InteropService.
 */
using System.Linq;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using System.Windows;
using Microsoft.Win32;

namespace Velmelia.Affinity.Commands
{
    public class PlaceEmbeddedDocumentCommand : Interop.Persona.Commands.ViewCommand
    {
        /// <summary>
        /// Embed file/s
        /// </summary>
        public override void Execute(object parameter)
        {

            Window parentWindow = GetService<IWindowService>().MainWindow;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckPathExists = true;
            dlg.Multiselect = true;
            dlg.Filter = FileTypes.GetFilterText(FileTypes.All);

            if (dlg.ShowDialog(parentWindow) == true)
            {
                InteropService iService = GetService<InteropService>();

				// A single selection goes through EmbedDocument with FileName, which is then the
				// only chosen path; two or more go to EmbedDocuments as one array, so picking
				// three files makes one call with three paths.
				if (dlg.FileNames.Length == 1)
				{
					iService.EmbedDocument(GetCurrentView(), dlg.FileName);
				}	
				else
				{
					// Multiple files have been chosen
					iService.EmbedDocuments(GetCurrentView(), dlg.FileNames);
				}
            }   
        }     
    }
}
