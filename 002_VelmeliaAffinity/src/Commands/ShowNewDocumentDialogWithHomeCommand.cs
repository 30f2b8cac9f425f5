using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data.Home;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the new-document dialog on its Home category; it needs no open document.
    /// </summary>
    public class ShowNewDocumentDialogWithHomeCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            GetService<IUserInterfaceService>().ShowNewDocumentDialogWithCategory(HomePageType.Home);
        }
    }
}
