/*
 * Binds the generic base command to PinningPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class TogglePinningPageVisibilityCommand : TogglePageVisibilityCommand<PinningPage>
	{
		public TogglePinningPageVisibilityCommand() : base()
		{
		}
	}
}
