using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the assistant options; always enabled, as it needs no document.
    /// </summary>
    public class ShowAssistantManagerCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            Application.Current.GetService<IUserInterfaceService>().ShowAssistantOptions();
        }
    }
}
