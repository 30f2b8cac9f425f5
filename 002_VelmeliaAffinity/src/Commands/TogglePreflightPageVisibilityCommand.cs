/*
 * Binds the generic base command to PreflightPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class TogglePreflightPageVisibilityCommand : TogglePageVisibilityCommand<PreflightPage>
	{
		public TogglePreflightPageVisibilityCommand() : base()
		{
		}
	}
}
