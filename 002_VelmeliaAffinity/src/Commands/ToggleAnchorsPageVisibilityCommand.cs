/*
 * Fixes the generic base command's type argument to AnchorsPage; everything else is inherited.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleAnchorsPageVisibilityCommand : TogglePageVisibilityCommand<AnchorsPage>
	{
		public ToggleAnchorsPageVisibilityCommand() : base()
		{
		}
	}
}
