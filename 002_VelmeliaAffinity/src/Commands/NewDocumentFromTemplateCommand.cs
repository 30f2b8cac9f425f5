using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Asks for a template (or a document) and opens it as a new untitled document, so that the file
    /// itself is left as it is and does not join the recent files. It needs no open document.
    /// </summary>
    public class NewDocumentFromTemplateCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            string path = GetService<IUserInterfaceService>().ShowOpenDocumentOrTemplateDialog();
            // An empty path means the user cancelled.
            if (!string.IsNullOrEmpty(path))
            {
                GetService<IDocumentViewService>().LoadDocument(path, false, false, true);
            }
        }
    }
}
