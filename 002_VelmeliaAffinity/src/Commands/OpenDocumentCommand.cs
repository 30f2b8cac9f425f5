using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Asks for a document and opens it; the file joins the recent files. It needs no open document.
    /// </summary>
    public class OpenDocumentCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            string path = GetService<IUserInterfaceService>().ShowOpenDocumentDialog();
            // An empty path means the user cancelled.
            if (!string.IsNullOrEmpty(path))
            {
                GetService<IDocumentViewService>().LoadDocument(path, true, false, false);
            }
        }
    }
}
