/*
 * Binds the generic base command to MacroPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleMacroPageVisibilityCommand : TogglePageVisibilityCommand<MacroPage>
	{
		public ToggleMacroPageVisibilityCommand() : base()
		{
		}
	}
}
