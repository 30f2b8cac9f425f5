/*
 * Binds the generic base command to DevelopBasicPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleDevelopBasicPageVisibilityCommand : TogglePageVisibilityCommand<DevelopBasicPage>
	{
		public ToggleDevelopBasicPageVisibilityCommand() : base()
		{
		}
	}
}
