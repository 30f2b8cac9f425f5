/*
 * Starts a forced update check and, once it finishes, shows the update prompt on the UI thread;
 * the command is disabled while update checks are turned off for the application.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.Commands
{
    public class CheckForUpdatesCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return !Application.Current.UpdateCheckDisabled;
        }

        public override void Execute(object parameter)
        {
            Application.Current.ForceCheckForUpdates().ContinueWith((task) =>
            {
                // Reading Result on a faulted task rethrows its exception wrapped in an
                // AggregateException, so the prompt below is then skipped.
                bool m_UpdateAvailable = task.Result;

                // Switch back to the UI thread to proceed
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Application.Current.PromptForUpdateIfAvailable();
                });
            });
        }
    }
}
