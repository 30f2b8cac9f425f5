/*
 * Binds the generic base command to DevelopDetailsPage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleDevelopDetailsPageVisibilityCommand : TogglePageVisibilityCommand<DevelopDetailsPage>
	{
		public ToggleDevelopDetailsPageVisibilityCommand() : base()
		{
		}
	}
}
