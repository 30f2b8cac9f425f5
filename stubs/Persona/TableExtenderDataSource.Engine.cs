// Stands in for the native engine: the half of the table extender's data source that has the
// engine's table tool add the columns or rows dragged out, or pass a click through to the table,
// and end the extension when the extender closes. The engine is not here: no table changes.

namespace Velmelia.Interop.Persona.Data
{
    public partial class TableExtenderDataSource
    {
        public void OnClickThrough()
        {
        }

        public void OnClose()
        {
        }
    }
}
