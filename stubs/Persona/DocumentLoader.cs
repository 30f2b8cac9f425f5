// Stands in for the native engine: opening document and book files. The engine reads the file and
// reports the new document's view back to the program, which this stand-in does not do; it keeps
// the requests it is given.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
    public static class DocumentLoader
    {
        private static readonly List<string> s_requested = new List<string>();

        /// <summary>
        /// Asks the engine to open the document file.
        /// </summary>
        public static void LoadDocument(string path, bool isSample, bool openAsUntitled)
        {
            s_requested.Add(path);
        }

        /// <summary>
        /// Asks the engine to open the book file.
        /// </summary>
        public static void LoadBook(string path)
        {
            s_requested.Add(path);
        }

        /// <summary>
        /// Asks the engine for another view of the view's document.
        /// </summary>
        public static void CreateView(object view)
        {
        }

        /// <summary>
        /// The files asked for, in order.
        /// </summary>
        public static IReadOnlyList<string> Requested => s_requested;
    }
}
