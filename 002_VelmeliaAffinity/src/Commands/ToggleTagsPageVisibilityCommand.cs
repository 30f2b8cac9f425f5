/*
 * Binds the generic base command to TagsPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleTagsPageVisibilityCommand : TogglePageVisibilityCommand<TagsPage>
	{
		public ToggleTagsPageVisibilityCommand() : base()
		{
		}
	}
}
