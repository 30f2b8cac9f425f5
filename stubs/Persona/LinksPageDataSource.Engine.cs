// Stands in for the native engine: the links page reads, for each interface of the selected
// objects, the link state that the engine keeps (shown, linkable, linked, cyclable), and has the
// engine unlink the selection or move it to the previous or next linked object. The engine is not
// here: nothing is selected, so every target keeps its state and no command reaches a document.

namespace Velmelia.Interop.Persona.Data
{
    public partial class LinksPageDataSource
    {
        private void UpdateFromSelection()
        {
        }

        private void OnUnlink(object parameter)
        {
        }

        private void OnCyclePrevious(object parameter)
        {
        }

        private void OnCycleNext(object parameter)
        {
        }
    }
}
