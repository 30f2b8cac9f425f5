/*
 * Steps the navigator back to the previous viewpoint. The command is enabled only when a navigator
 * studio page exists and reports saved viewpoints.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data.Home;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class PreviousViewPointCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			StudioPage page = Application.Current.GetService<PageService>().FindStudioPage<NavigatorPage>(false);

			// With no navigator page found, the command stays disabled.
			if (page == null)
			{
				return false;
			}

			NavigatorPage navigatorPage = page.Content as NavigatorPage;
			return navigatorPage.HasViewpoints();
		}

		public override void Execute(object parameter)
		{
			INotificationService notificationService = Application.Current.GetService<INotificationService>();
			// Execute does not move the view itself. It raises the PreviousViewPoint notification,
			// and subscribers to that notification perform the step.
			notificationService.Raise_PreviousViewPoint(this, new System.EventArgs());
		}
	}
}
