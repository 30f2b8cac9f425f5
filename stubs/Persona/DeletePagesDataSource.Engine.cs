// Stands in for the native engine: the half of the delete pages dialog's data source that reads
// the current spread of the document from the engine, so that the dialog opens on its pages. The
// engine is not here: no document has spreads, so nothing is read.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DeletePagesDataSource
    {
        public void InitWithCurrentSpread()
        {
        }
    }
}
