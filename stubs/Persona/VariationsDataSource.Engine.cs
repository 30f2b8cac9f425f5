// Stands in for the native engine: the half of the generated image panel's data source that
// connects it to the engine's variations. The engine is not here: nothing has been generated, so
// there is nothing to follow and no dismissal to tell of.

namespace Velmelia.Interop.Persona.Data.WelvilorAI
{
    public partial class VariationsDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }
    }
}
