// Stands in for the native engine: the half of the delete pages dialog's data source that reads
// the current spread of the document from the engine, so that the dialog opens on its pages, and
// deletes the pages chosen. The engine is not here: no document has spreads, so nothing is read
// and nothing deleted.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DeletePagesDataSource
    {
        /// <summary>
        /// The engine sets FromPage and PageCount to the pages of the current spread; the stand-in
        /// has no document, so both keep what they were given.
        /// </summary>
        public void InitWithCurrentSpread()
        {
        }

        /// <summary>
        /// The engine deletes pageCount pages from the page numbered fromPage; the stand-in has no
        /// document, so nothing is deleted.
        /// </summary>
        private void Commit(int fromPage, int pageCount)
        {
        }
    }
}
