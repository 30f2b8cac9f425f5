// Stands in for the native engine: opening document and book files. The engine reads the file and
// reports the new document's view back to the program, which this stand-in does not do.
namespace Velmelia.Interop.Persona
{
    public static class DocumentLoader
    {
        /// <summary>
        /// Asks the engine to open the document file.
        /// </summary>
        public static void LoadDocument(string path, bool isSample, bool openAsUntitled)
        {
        }

        /// <summary>
        /// Asks the engine to open the book file.
        /// </summary>
        public static void LoadBook(string path)
        {
        }

        /// <summary>
        /// Asks the engine for another view of the view's document.
        /// </summary>
        public static void CreateView(object view)
        {
        }
    }
}
