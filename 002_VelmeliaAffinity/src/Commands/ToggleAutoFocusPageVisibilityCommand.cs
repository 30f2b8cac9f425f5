/*
 * Fixes the generic base command's type argument to AutoFocusPage; everything else is inherited.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAutoFocusPageVisibilityCommand : TogglePageVisibilityCommand<AutoFocusPage>
	{
		public ToggleAutoFocusPageVisibilityCommand() : base()
		{
		}
	}
}
