using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the new-document dialog; it needs no open document.
    /// </summary>
    public class NewDocumentCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            GetService<IUserInterfaceService>().ShowNewDocumentDialog();
        }
    }
}
