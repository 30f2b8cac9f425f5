/*
 * Binds the generic base command to DevelopLensPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleDevelopLensPageVisibilityCommand : TogglePageVisibilityCommand<DevelopLensPage>
	{
		public ToggleDevelopLensPageVisibilityCommand() : base()
		{
		}
	}
}
