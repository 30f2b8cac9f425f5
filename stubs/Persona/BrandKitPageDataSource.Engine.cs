// Stands in for the native engine: the half of the brand kits page's data source that connects
// the page to the engine's brand kits (so the engine calls OnUpdateKits when they change),
// disconnects it, and exports the document's selection into a kit. The engine is not here: no
// kit exists, so connecting registers nothing and an export adds nothing.

namespace Velmelia.Interop.Persona.Data
{
    public partial class BrandKitPageDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public void ExportSelectionToBrandKit()
        {
        }
    }
}
