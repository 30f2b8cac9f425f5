// Stands in for the native engine: the checks the engine makes on a document's selection before a
// persona (develop, liquify, tone map) is entered. The engine is not here: a stand-in document has
// no layer to work on, so every check blocks; with the second argument true the engine would also
// tell the user why, which the stand-in leaves out. Also whether a tool asks for its tool panel
// and edits a live effect: there is no live effect in a stand-in document.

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

        /// <summary>
        /// The engine tells whether the tool asks for its tool panel; the panel service shows one
        /// only for the tools it has a panel for, so every tool that is there asks.
        /// </summary>
        public static bool ShouldShowToolPanel(Tool tool)
        {
            return tool != null;
        }

        /// <summary>
        /// The engine tells whether the tool edits a live effect already in the document; a
        /// stand-in document holds none.
        /// </summary>
        public static bool IsEditingLiveEffect(Tool tool)
        {
            return false;
        }
    }
}
