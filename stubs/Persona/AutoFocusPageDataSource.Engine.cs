// Stands in for the native engine: the half of the auto focus page's data source that reads the
// current document's auto focus metadata (length, mode, beam, points, validity, circle of
// confusion, hyperfocal distance) and has the engine draw the focus regions over the document.
// The engine is not here: no metadata is read, so the readouts keep what they hold, and no region
// is drawn.

namespace Velmelia.Interop.Persona.Data
{
    public partial class AutoFocusPageDataSource
    {
        public void Update()
        {
        }

        private void OnShowAutoFocusRegionsChanged()
        {
        }
    }
}
