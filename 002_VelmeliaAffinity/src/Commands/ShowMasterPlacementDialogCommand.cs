/*
 * Opens the master placement dialog through the panel service; it derives from Command rather than
 * ViewCommand.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    internal class ShowMasterPlacementDialogCommand : Command
    {
        /// <summary>
        /// Always enabled, even with no document open, unlike the commands that check
        /// GetCurrentDocument.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            Services.PanelService panelService = Application.Current.GetService<Services.PanelService>();
            panelService.ShowMasterPlacementDialog();
        }
    }
}
