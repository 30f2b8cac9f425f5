/*
 * Binds the generic base command to DevelopTonesPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleDevelopTonesPageVisibilityCommand : TogglePageVisibilityCommand<DevelopTonesPage>
	{
		public ToggleDevelopTonesPageVisibilityCommand() : base()
		{
		}
	}
}
