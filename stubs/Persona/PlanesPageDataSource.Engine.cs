// Stands in for the native engine: the half of the planes page that reads the document's snapping
// grid, planes and edit-in-plane state from the engine into the page, and hands the page's commands
// (edit in plane, set the snapping plane, modify the grid, enable planes) to the engine. The engine
// is not here: no grid is read, so the page stays as it is, and a command changes nothing.

namespace Velmelia.Interop.Persona.Data
{
    public partial class PlanesPageDataSource
    {
        protected void UpdateUI()
        {
        }

        protected void OnEditInPlane(object @object)
        {
        }

        protected void OnSetSnappingPlane(object @object)
        {
        }

        protected void OnModifyGrid(object @object)
        {
        }

        protected void OnEnablePlanes(object @object)
        {
        }
    }
}
