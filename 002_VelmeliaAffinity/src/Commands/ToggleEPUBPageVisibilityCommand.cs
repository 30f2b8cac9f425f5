/*
 * Binds the generic base command to EPUBPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleEPUBPageVisibilityCommand : TogglePageVisibilityCommand<EPUBPage>
	{
		public ToggleEPUBPageVisibilityCommand() : base()
		{
		}
	}
}
