/*
 * Binds the generic base command to HyperlinkPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleHyperlinkPageVisibilityCommand : TogglePageVisibilityCommand<HyperlinkPage>
	{
		public ToggleHyperlinkPageVisibilityCommand() : base()
		{
		}
	}
}
