// Stands in for the native engine: a binding data source hears the engine's notifications and
// has the engine tell whether one concerns the data of its binding, which is then read again.
// The engine is not here: it raises no notification that concerns a binding.

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class BindingDataSource
    {
        private void InteropService_Notify(object sender, NotificationEventArgs e)
        {
        }
    }
}
