// Stands in for the native engine: the halves of studio page data sources that read the engine's
// state (the debug page's) or register the page with the engine for its notifications (the
// pinning page). The engine is not here: there is no state to read and nothing to register with.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DebugPageDataSource
    {
        public void Initialise()
        {
        }
    }

    public partial class PinningDataSource
    {
        public void RegisterNotifications()
        {
        }

        public void UnregisterNotifications()
        {
        }
    }
}
