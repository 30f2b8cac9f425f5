/*
 * Exits the application by closing its main window. The command is enabled for every parameter,
 * and Execute ignores the parameter.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to exit the application.
    /// </summary>
    public class ExitCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            Application.Current.MainWindow.Close();
        }
    }

}
