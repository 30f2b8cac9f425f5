/*
 * Moves to the next viewpoint. The command is enabled only when the navigator studio page is found
 * and its content reports viewpoints. Executing it moves nothing itself: it raises a
 * next-viewpoint notification on the notification service for its handlers to act on.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows.UI.Studio;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to move to the next viewpoint.
    /// </summary>
    public class NextViewPointCommand : Command
    {
        /// <inheritdoc />
        public override bool CanExecute(object parameter)
        {
            StudioPage page = Application.Current.GetService<PageService>().FindStudioPage<NavigatorPage>(false);
            if (page == null)
            {
                // If no navigator page is found, the command is disabled.
                return false;
            }

            NavigatorPage m = page.Content as NavigatorPage;

            return m.HasViewpoints();
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            INotificationService notificationService = Application.Current.GetService<INotificationService>();
            // Execute does not recheck for viewpoints. It raises the notification with fresh empty
            // event args and this command as sender.
            notificationService.Raise_NextViewPoint(this, new System.EventArgs());
        }
    }
}
