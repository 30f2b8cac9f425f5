/*
 * Binds the generic base command to BooksPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleBooksPageVisibilityCommand : TogglePageVisibilityCommand<BooksPage>
	{
		public ToggleBooksPageVisibilityCommand() : base()
		{
		}
	}
}
