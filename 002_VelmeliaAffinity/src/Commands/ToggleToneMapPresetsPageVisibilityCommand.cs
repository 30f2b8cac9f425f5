/*
 * Binds the generic base command to ToneMapPresetsPage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleToneMapPresetsPageVisibilityCommand : TogglePageVisibilityCommand<ToneMapPresetsPage>
	{
		public ToggleToneMapPresetsPageVisibilityCommand() : base()
		{
		}
	}
}
