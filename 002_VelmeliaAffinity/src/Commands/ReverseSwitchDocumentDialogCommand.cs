/*
 * Opens the switch-document dialog with its flag set to true, and only while the document view
 * service lists at least one view.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    public class ReverseSwitchDocumentDialogCommand : ViewCommand
    {
        public override bool CanExecute(object parameter)
        {
            IDocumentViewService documentService = GetService<IDocumentViewService>();

            return documentService.Views.Count > 0;
        }

        public override void Execute(object parameter)
        {
            IUserInterfaceService uiService = GetService<IUserInterfaceService>();

            // Passing true is the sole difference from ShowSwitchDocumentDialogCommand, which
            // passes false here.
            uiService.ShowSwitchDocumentDialog(true);
        }
    }
}
