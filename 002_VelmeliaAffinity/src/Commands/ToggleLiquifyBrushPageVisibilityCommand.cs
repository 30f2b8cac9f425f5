/*
 * Binds the generic base command to LiquifyBrushPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleLiquifyBrushPageVisibilityCommand : TogglePageVisibilityCommand<LiquifyBrushPage>
	{
		public ToggleLiquifyBrushPageVisibilityCommand() : base()
		{
		}
	}
}
