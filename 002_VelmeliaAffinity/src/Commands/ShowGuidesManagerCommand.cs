using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the guides manager without selecting a guide; enablement comes from the base view command.
    /// </summary>
    public class ShowGuidesManagerCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            // A negative index opens the manager with no guide selected.
            Application.Current.GetService<Services.PanelService>().ShowGuidesManager(true, -1);
        }
    }
}
