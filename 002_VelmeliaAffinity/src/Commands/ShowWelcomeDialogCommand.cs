using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    public class ShowWelcomeDialogCommand : Command
    {
        /// <summary>
        /// Determines whether this command can be executed
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool CanExecute(object parameter)
        {
            // The welcome screen can be opened at any time, regardless of parameter.
            return true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // The service is looked up again on every execution; the parameter is ignored.
            GetService<IUserInterfaceService>().ShowWelcome();
        }
    }
}
