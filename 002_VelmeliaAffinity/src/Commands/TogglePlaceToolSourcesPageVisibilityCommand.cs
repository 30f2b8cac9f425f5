/*
 * Binds the generic base command to PlaceToolSourcesPage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class TogglePlaceToolSourcesPageVisibilityCommand : TogglePageVisibilityCommand<PlaceToolSourcesPage>
	{
		public TogglePlaceToolSourcesPageVisibilityCommand() : base()
		{
		}
	}
}
