/*
 * Binds the generic base command to ToneMapOverlaysPage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleToneMapOverlaysPageVisibilityCommand : TogglePageVisibilityCommand<ToneMapOverlaysPage>
	{
		public ToggleToneMapOverlaysPageVisibilityCommand() : base()
		{
		}
	}
}
