/*
 * Binds the generic base command to ToneMapPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleToneMapPageVisibilityCommand : TogglePageVisibilityCommand<ToneMapPage>
	{
		public ToggleToneMapPageVisibilityCommand() : base()
		{
		}
	}
}
