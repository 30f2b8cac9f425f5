/*
 * Closes the generic base command over AstroStackResultsPage; the empty constructor only chains to
 * base.
 */
using Velmelia.Affinity.UI.Studio.AstroStack;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAstroStackResultsPageVisibilityCommand : TogglePageVisibilityCommand<AstroStackResultsPage>
	{
		public ToggleAstroStackResultsPageVisibilityCommand() : base()
		{
		}
	}
}
