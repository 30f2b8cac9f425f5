using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Shows confirmation dialog for signing out and closes the application.
    /// </summary>
    public class SignOutAndExitCommand : Command
    {
        /// <summary>
        /// Always allow the command to be executed.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Asks for confirmation first before signing out and quitting.
        /// </summary>
        public override void Execute(object parameter)
        {
            // The OK button is labelled with the sign-out text, and only OK carries on. Cancel or
            // closing the dialog changes nothing.
            var result = Application.Current.GetService<IUserInterfaceService>().ShowMessage(CloudStrings.SignOutPromptTitle, CloudStrings.SignOutPromptText, MessageChoice.OK | MessageChoice.Cancel, MessageIcon.Question, CloudStrings.SignOutButtonText, Resources.StringTable.Cancel);
            if (result == MessageChoice.OK)
            {
                // The flag is set before the window closes, so the quit path can see that it must
                // sign out.
                Application.Current.SetShouldSignOutOnQuit();
                System.Windows.Application.Current.MainWindow.Close();
            }
        }
    }
}
