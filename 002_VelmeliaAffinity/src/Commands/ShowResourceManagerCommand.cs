using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the resource manager; enablement comes from the base view command. A toast passes its
    /// ToastType as the parameter, which the panel service reads to choose the category shown.
    /// </summary>
    public class ShowResourceManagerCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            Application.Current.GetService<Services.PanelService>().ShowResourceManager(parameter);
        }
    }
}
