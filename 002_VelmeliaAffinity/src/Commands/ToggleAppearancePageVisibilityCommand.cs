/*
 * Fixes the generic base command's type argument to AppearancePage; everything else is inherited.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAppearancePageVisibilityCommand : TogglePageVisibilityCommand<AppearancePage>
	{
		public ToggleAppearancePageVisibilityCommand() : base()
		{
		}
	}
}
