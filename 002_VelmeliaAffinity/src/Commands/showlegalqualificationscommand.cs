/*
 * Opens the application's LegalQualificationsUrl in the user-interface service's browser, titled
 * with the application name. The command is enabled only when IsChinaBuild is true.
 */
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class ShowLegalQualificationsCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return Application.Current.IsChinaBuild;
		}

		public override void Execute(object parameter)
		{
			Application.Current.GetService<Interop.Persona.Services.IUserInterfaceService>().ShowBrowser(Application.Current.LegalQualificationsUrl, Application.Current.Name);
		}
	}
}
