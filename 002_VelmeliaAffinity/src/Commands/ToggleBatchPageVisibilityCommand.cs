/*
 * Binds the generic base command to BatchPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleBatchPageVisibilityCommand : TogglePageVisibilityCommand<BatchPage>
	{
		public ToggleBatchPageVisibilityCommand() : base()
		{
		}
	}
}
