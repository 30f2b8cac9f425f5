// Stands in for the native engine: a text style of the list asks the engine whether the document's
// style may be edited, and to open it in the text style editor. The engine is not here: the entry
// stands for no style in a document, so it cannot be edited.

namespace Velmelia.Interop.Persona.Data
{
    public partial class TextStyleDataSource
    {
        public bool CanEdit()
        {
            return false;
        }

        public void Edit()
        {
        }
    }
}
