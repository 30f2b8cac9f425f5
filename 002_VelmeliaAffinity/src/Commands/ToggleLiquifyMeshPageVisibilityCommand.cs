/*
 * Binds the generic base command to LiquifyMeshPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleLiquifyMeshPageVisibilityCommand : TogglePageVisibilityCommand<LiquifyMeshPage>
	{
		public ToggleLiquifyMeshPageVisibilityCommand() : base()
		{
		}
	}
}
