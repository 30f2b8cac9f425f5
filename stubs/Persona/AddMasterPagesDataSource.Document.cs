// Stands in for the native engine: the part of the engine document (stubs/Persona/Document.cs)
// that hands out the data source of the Add Master Pages dialog.

namespace Velmelia.Interop.Persona
{
    public partial class Document
    {
        /// <summary>
        /// The engine fills the data source from this document's master pages; the stand-in,
        /// holding no pages, gives a new, empty data source each time.
        /// </summary>
        public Data.AddMasterPagesDataSource GetAddMasterPagesDataSource()
        {
            return new Data.AddMasterPagesDataSource();
        }
    }
}
