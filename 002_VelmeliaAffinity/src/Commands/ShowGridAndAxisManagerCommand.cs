/*
 * Opens the grid and axis manager through the panel service; CanExecute is not overridden, so
 * enablement is left to the ViewCommand base.
 */
using Velmelia.Affinity;

namespace Velmelia.Affinity.Commands
{
    public class ShowGridAndAxisManagerCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
        public override void Execute(object parameter)
        {
            var panelService = Application.Current.GetService<Services.PanelService>();
            panelService.ShowGridAndAxisManager();
        }
    }
}
