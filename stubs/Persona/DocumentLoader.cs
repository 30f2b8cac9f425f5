// Stands in for the native engine: opening document and book files, and making and closing the
// views of documents. The engine reads the file and reports the new document's view back to the
// program; it closes a view (asking whether to save its document's changes) and reports the view
// gone. This stand-in opens, makes, closes and reports nothing.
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
        /// Asks the engine for another view of the view's document: the new view, or null when
        /// none is made.
        /// </summary>
        public static IDocumentView CreateView(IDocumentView view)
        {
            return null;
        }

        /// <summary>
        /// Asks the engine to close the view.
        /// </summary>
        public static void CloseView(IDocumentView view)
        {
        }
    }
}
