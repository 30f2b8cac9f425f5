/*
 * Opens the team switcher dialog through the user interface service, enabled only while the cloud
 * services service reports a session.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
	public class OpenTeamSwitcherCommand : Command
	{
		public override bool CanExecute (object parameter)
		{
			return Application.Current.GetService<CloudServicesService>().HasSession ();
		}

		public override void Execute (object parameter)
		{
			Application.Current.GetService<IUserInterfaceService>().ShowTeamSwitcherDialog ();
		}
	}
}
