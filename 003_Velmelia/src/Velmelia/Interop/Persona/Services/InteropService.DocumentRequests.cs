namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The document requests of the commands (copies, embedded documents, document defaults, the
    /// title of a view's page), which the engine carries out.
    /// </summary>
    public partial class InteropService
    {
        /// <summary>
        /// Saves a copy of the document under the given file name; the document keeps its own path.
        /// </summary>
        public void SaveDocumentAsCopy(Document document, string fileName)
        {
            if (document == null || string.IsNullOrEmpty(fileName))
            {
                return;
            }
            InteropCommandEngine.SaveDocumentAsCopy(document, fileName);
        }

        /// <summary>
        /// Places the file in the view's document as an embedded document.
        /// </summary>
        public void EmbedDocument(IDocumentView view, string fileName)
        {
            if (view == null || string.IsNullOrEmpty(fileName))
            {
                return;
            }
            InteropCommandEngine.EmbedDocuments(view, new[] { fileName });
        }

        /// <summary>
        /// Places each of the files in the view's document as an embedded document.
        /// </summary>
        public void EmbedDocuments(IDocumentView view, string[] fileNames)
        {
            if (view == null || fileNames == null || fileNames.Length == 0)
            {
                return;
            }
            InteropCommandEngine.EmbedDocuments(view, fileNames);
        }

        /// <summary>
        /// Puts the defaults of the view's document back to the application's.
        /// </summary>
        public void ResetDocumentDefaults(IDocumentView view)
        {
            if (view == null)
            {
                return;
            }
            InteropCommandEngine.ResetDocumentDefaults(view);
        }

        /// <summary>
        /// Takes the settings of the selected object of the view's document as the document defaults.
        /// </summary>
        public void SynchroniseDefaultsToSelection(IDocumentView view)
        {
            if (view == null)
            {
                return;
            }
            InteropCommandEngine.SynchroniseDefaultsToSelection(view);
        }

        /// <summary>
        /// The title shown for the view's page (its tab and the window menu); null without a view.
        /// </summary>
        public string GetStudioPageTitle(IDocumentView view)
        {
            return view == null ? null : InteropCommandEngine.GetStudioPageTitle(view);
        }
    }
}
