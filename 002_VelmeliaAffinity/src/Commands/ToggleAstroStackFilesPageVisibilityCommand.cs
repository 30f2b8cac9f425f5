/*
 * Closes the generic base command over AstroStackFilesPage; the empty constructor only chains to
 * base.
 */
using Velmelia.Affinity.UI.Studio.AstroStack;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAstroStackFilesPageVisibilityCommand : TogglePageVisibilityCommand<AstroStackFilesPage>
	{
		public ToggleAstroStackFilesPageVisibilityCommand() : base()
		{
		}
	}
}
