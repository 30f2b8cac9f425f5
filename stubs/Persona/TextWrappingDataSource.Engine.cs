// Stands in for the native engine: the half of the text wrapping dialog's data source that ties
// it to the engine's selection, so that the engine hands it the wrap of the selected objects, and
// unties it. The engine is not here: no selection exists, so connecting registers nothing.

namespace Velmelia.Interop.Persona.Data
{
    public partial class TextWrappingDataSource
    {
        private void Connect()
        {
        }

        private void Disconnect()
        {
        }
    }
}
