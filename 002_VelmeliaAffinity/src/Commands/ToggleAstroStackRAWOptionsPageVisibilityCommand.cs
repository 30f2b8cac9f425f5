/*
 * Closes the generic base command over AstroStackRAWOptionsPage; the empty constructor only chains
 * to base.
 */
using Velmelia.Affinity.UI.Studio.AstroStack;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAstroStackRAWOptionsPageVisibilityCommand : TogglePageVisibilityCommand<AstroStackRAWOptionsPage>
	{
		public ToggleAstroStackRAWOptionsPageVisibilityCommand() : base()
		{
		}
	}
}
