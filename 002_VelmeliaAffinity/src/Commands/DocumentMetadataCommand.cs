using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the metadata dialog of the current document; enabled while there is a document.
    /// </summary>
    public class DocumentMetadataCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }

        public override void Execute(object parameter)
        {
            GetService<IUserInterfaceService>().ShowDocumentMetadataDialog();
        }
    }
}
