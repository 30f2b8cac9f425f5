// Stands in for the native engine: the checks the engine makes on a document's selection before a
// persona (develop, liquify, tone map) is entered. The engine is not here: a stand-in document has
// no layer to work on, so every check blocks; with the second argument true the engine would also
// tell the user why, which the stand-in leaves out.

namespace Velmelia.Interop.Persona
{
    public static partial class InteropHelper
    {
        public static DevelopReturnValue CanEnterDevelop(Document document, bool A_1)
        {
            return DevelopReturnValue.DevelopBlock;
        }

        public static LiquifyReturnValue CanEnterLiquify(Document document, bool A_1)
        {
            return LiquifyReturnValue.LiquifyBlock;
        }

        public static ToneMapReturnValue CanEnterToneMap(Document document, bool A_1)
        {
            return ToneMapReturnValue.ToneMapBlock;
        }
    }
}
