/*
 * Binds the generic base command to DevelopOverlaysPage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleDevelopOverlaysPageVisibilityCommand : TogglePageVisibilityCommand<DevelopOverlaysPage>
	{
		public ToggleDevelopOverlaysPageVisibilityCommand() : base()
		{
		}
	}
}
