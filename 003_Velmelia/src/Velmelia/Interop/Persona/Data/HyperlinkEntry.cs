using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One hyperlink of the document, as the hyperlinks page lists it.
    /// </summary>
    public partial class HyperlinkEntry
    {
        /// <summary>
        /// Selects the hyperlink in its document and edits it there, as the edit hyperlink command
        /// does.
        /// </summary>
        public void EditHyperlinkProperties()
        {
            Select();
            Command command = Application.Current.GetService<ICommandService>().RegisterCommand(typeof(EditHyperlinkCommand));
            if (command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
