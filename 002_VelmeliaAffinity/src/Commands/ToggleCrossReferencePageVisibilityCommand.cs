/*
 * Binds the generic base command to CrossReferencePage; all behaviour comes from the base class.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleCrossReferencePageVisibilityCommand : TogglePageVisibilityCommand<CrossReferencePage>
	{
		public ToggleCrossReferencePageVisibilityCommand() : base()
		{
		}
	}
}
