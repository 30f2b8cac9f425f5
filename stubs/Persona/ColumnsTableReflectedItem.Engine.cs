// Stands in for the native engine: the half of the columns table that reads the text frame's
// columns (widths, gutters, linked gutters) from the engine's text frame controller into Columns,
// called when the engine reports that the table's values changed. The engine is not here: no
// frame is read, so Columns stays as it is.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ColumnsTableReflectedItem
    {
        public void Update()
        {
        }
    }
}
