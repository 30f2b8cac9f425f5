/*
 * Closes the generic base command over AstroStackOptionsPage; the empty constructor only chains to
 * base.
 */
using Velmelia.Affinity.UI.Studio.AstroStack;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAstroStackOptionsPageVisibilityCommand : TogglePageVisibilityCommand<AstroStackOptionsPage>
	{
		public ToggleAstroStackOptionsPageVisibilityCommand() : base()
		{
		}
	}
}
