/*
 * Binds the generic base command to NotesPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleNotesPageVisibilityCommand : TogglePageVisibilityCommand<NotesPage>
	{
		public ToggleNotesPageVisibilityCommand() : base()
		{
		}
	}
}
