/*
 * Binds the generic base command to ChannelsPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleChannelsPageVisibilityCommand : TogglePageVisibilityCommand<ChannelsPage>
	{
		public ToggleChannelsPageVisibilityCommand() : base()
		{
		}
	}
}
