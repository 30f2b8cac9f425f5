// Stands in for the native engine: tells the engine's layer state item controller that a query
// item was expanded or collapsed, so that it lays out the item's reflected controls. The engine is
// not here: the item keeps its IsExpanded value and nothing is laid out.

namespace Velmelia.Interop.Persona.Data
{
    public partial class LayerStateSmartItem
    {
        private void OnIsExpandedChanged()
        {
        }
    }
}
