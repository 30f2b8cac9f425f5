// Stands in for the native engine: the export LUT dialog's data source has the engine write the
// document's adjustments out as a look-up table file. The engine is not here: no file is written.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExportLUTDataSource
    {
        public void DoExport()
        {
        }
    }
}
