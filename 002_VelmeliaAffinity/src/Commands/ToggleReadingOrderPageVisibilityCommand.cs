/*
 * Binds the generic base command to ReadingOrderPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleReadingOrderPageVisibilityCommand : TogglePageVisibilityCommand<ReadingOrderPage>
	{
		public ToggleReadingOrderPageVisibilityCommand() : base()
		{
		}
	}
}
