/*
 * Binds the generic base command to FindAndReplacePage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleFindAndReplacePageVisibilityCommand : TogglePageVisibilityCommand<FindAndReplacePage>
	{
		public ToggleFindAndReplacePageVisibilityCommand() : base()
		{
		}
	}
}
