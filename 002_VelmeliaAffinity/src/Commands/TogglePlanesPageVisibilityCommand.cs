/*
 * Binds the generic base command to PlanesPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class TogglePlanesPageVisibilityCommand : TogglePageVisibilityCommand<PlanesPage>
	{
		public TogglePlanesPageVisibilityCommand() : base()
		{
		}
	}
}
