// Stands in for the native engine: the document requests of the commands (inserting the text of a
// file, saving a copy, embedding documents, document defaults) and the page title of a view, which
// the engine composes. The engine is not rebuilt, so the requests change no document and the
// stand-in knows no title. It takes what it is given as plain objects, so that it builds while the
// classes of the part still wait.
namespace Velmelia.Interop.Persona
{
    internal static class InteropCommandEngine
    {
        internal static void InsertTextFromFile(object view, string fileName)
        {
        }

        internal static void SaveDocumentAsCopy(object document, string fileName)
        {
        }

        internal static void EmbedDocuments(object view, string[] fileNames)
        {
        }

        internal static void ResetDocumentDefaults(object view)
        {
        }

        internal static void SynchroniseDefaultsToSelection(object view)
        {
        }

        internal static string GetStudioPageTitle(object view)
        {
            return null;
        }
    }
}
