/*
 * Opens the new-document dialog with the Favourites category already selected. The command is
 * always enabled because it needs no open document or view.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data.Home;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
	public class NewDocumentFromFavouritesCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			// The category is passed as HomePageType.Favourites, so the dialog opens on that
			// category rather than a default one.
			GetService<IUserInterfaceService>().ShowNewDocumentDialogWithCategory(HomePageType.Favourites);
		}
	}
}
