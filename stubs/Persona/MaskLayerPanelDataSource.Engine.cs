// Stands in for the native engine: the half of the mask layer panel's data source that has the
// engine add a mask layer of a given type to the document of a view. The engine is not here: no
// document holds layers, so nothing is added.

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class MaskLayerPanelDataSource
    {
        private static void AddMaskLayer(IDocumentView view, MaskLayerType type)
        {
        }
    }
}
