// Stands in for the native engine: the text style editor checks the edited style (its name and
// its settings) before it is kept, writes the edits into the document's style, or drops them. The
// engine is not here: there is no style being edited, so nothing in it can be refused, and
// committing or cancelling reaches no document.

namespace Velmelia.Interop.Persona.Data
{
    public partial class EditTextStyleDataSource
    {
        public bool Validate()
        {
            return true;
        }

        public void Commit()
        {
        }

        public void Cancel()
        {
        }
    }
}
