// Stands in for the native engine: the questions the engine answers about what a document
// selection holds. The engine is not here: a stand-in selection holds no node, so it is never a
// single node and converts to no kind of text.

namespace Velmelia.Interop.Persona
{
    public partial class DocumentSelection
    {
        public bool IsSingleNodeSelected()
        {
            return false;
        }

        public bool CanConvertToArtText()
        {
            return false;
        }

        public bool CanConvertToTextFrame()
        {
            return false;
        }
    }
}
