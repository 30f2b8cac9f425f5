// Stands in for the native engine: the half of the column view model that hands a changed column
// width or gutter to the engine's text frame controller when the user made the change. The engine
// is not here: the value stays in the view model and reaches no frame.

namespace Velmelia.Interop.Persona.Data
{
    public partial class TextFrameColumnViewModel
    {
        protected void OnWidthChanged(bool user)
        {
        }

        protected void OnGutterChanged(bool user)
        {
        }
    }
}
