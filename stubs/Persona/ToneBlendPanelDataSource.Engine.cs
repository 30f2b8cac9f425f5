// Stands in for the native engine: the half of the tone blend panel's data source that connects
// it to the engine's tone blend operation (whose controller fills the reflected properties and
// asks the panel to close) and disconnects it. The engine is not here: connecting registers
// nothing.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ToneBlendPanelDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }
    }
}
