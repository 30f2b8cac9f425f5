/*
 * Binds the generic base command to LiquifyMaskPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleLiquifyMaskPageVisibilityCommand : TogglePageVisibilityCommand<LiquifyMaskPage>
	{
		public ToggleLiquifyMaskPageVisibilityCommand() : base()
		{
		}
	}
}
