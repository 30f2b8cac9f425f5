// Stands in for the native engine: the half of the export properties page's data source that
// reads the export properties of the selection into reflected items. The engine is not here:
// there is no selection to read, so the page's menu holds no item.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExportPropertiesDataSource
    {
        void UpdateReflecteds()
        {
        }
    }
}
