// Stands in for the native engine: the half of the snapping manager's data source that has the
// engine fill the presets menu when it opens. The engine is not here: there are no presets.

namespace Velmelia.Interop.Persona.Data
{
    public partial class SnappingManagerDataSource
    {
        public void OnShowContextMenu()
        {
        }
    }
}
