using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the help; always enabled, as it needs no document.
    /// </summary>
    public class ShowHelpCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            GetService<IUserInterfaceService>().ShowHelp();
        }
    }
}
