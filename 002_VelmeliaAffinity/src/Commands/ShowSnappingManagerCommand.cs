/*
 * Opens the snapping manager through the panel service; CanExecute is inherited from ViewCommand.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    public class ShowSnappingManagerCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            var panelService = Application.Current.GetService<Services.PanelService>();
            panelService.ShowSnappingManager();
        }
    }
}
