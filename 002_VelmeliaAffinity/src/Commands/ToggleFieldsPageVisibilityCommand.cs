/*
 * Binds the generic base command to FieldsPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleFieldsPageVisibilityCommand : TogglePageVisibilityCommand<FieldsPage>
	{
		public ToggleFieldsPageVisibilityCommand() : base()
		{
		}
	}
}
