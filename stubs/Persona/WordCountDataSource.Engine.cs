// Stands in for the native engine: the half of WordCountDataSource that has the engine count the
// words of the document's text. The engine is not here: there is no document, so no count is made.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class WordCountDataSource
    {
        /// <summary>
        /// The engine counts the text over the given part and gives the count as the menu shows it;
        /// with no document there is no count to show.
        /// </summary>
        public string GetCountForType(StoryCountType countType, [MarshalAs(UnmanagedType.U1)] bool updateCurrent, [MarshalAs(UnmanagedType.U1)] bool excludeShapeText)
        {
            return string.Empty;
        }
    }
}
