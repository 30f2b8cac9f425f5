// Stands in for the native engine: the styles page asks the engine whether the selection carries
// a style that can be kept, and to add the styles of the selection to the chosen category. The
// engine is not here: nothing is selected, so no style can be made from it.

namespace Velmelia.Interop.Persona.Data
{
    public partial class StylesDataSource
    {
        private bool CanAddStylesFromSelection(object parameter)
        {
            return false;
        }

        private void AddStylesFromSelection(object parameter)
        {
        }
    }
}
