// Stands in for the native engine: the half of the insert anchor dialog's data source that hands
// the anchor that the dialog describes to the engine, which places it at the text cursor. The
// engine is not here: there is no text to place it in, so nothing is inserted.
namespace Velmelia.Interop.Persona.Data
{
    public partial class InsertAnchorDialogDataSource
    {
        /// <summary>
        /// The engine inserts the anchor at the text cursor; there is no text here.
        /// </summary>
        public void Commit()
        {
        }
    }
}
