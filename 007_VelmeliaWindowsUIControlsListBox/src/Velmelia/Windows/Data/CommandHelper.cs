using System.Windows;
using System.Windows.Input;

namespace Velmelia.Windows.Data
{
    /// <summary>
    /// Runs a command that a control is given (bound), if it can run now.
    /// </summary>
    public static class CommandHelper
    {
        /// <summary>
        /// Runs the command with the parameter when it can run: a routed command on the target
        /// element, any other command by itself. False when there is no command or it can't run.
        /// </summary>
        public static bool ExecuteCommand(ICommand command, IInputElement target, object parameter)
        {
            if (command == null)
            {
                return false;
            }
            if (command is RoutedCommand routedCommand)
            {
                if (!routedCommand.CanExecute(parameter, target))
                {
                    return false;
                }
                routedCommand.Execute(parameter, target);
                return true;
            }
            if (!command.CanExecute(parameter))
            {
                return false;
            }
            command.Execute(parameter);
            return true;
        }
    }
}
