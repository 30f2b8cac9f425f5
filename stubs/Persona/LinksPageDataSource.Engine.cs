// Stands in for the native engine: the links page reads, for each interface of the selected
// objects, the link state that the engine keeps (shown, linkable, linked, cyclable), has the
// engine unlink the selection or move it to the previous or next linked object, and asks it whether
// a layer dragged onto a target can be linked through that interface, and to link it. The engine
// is not here: nothing is selected and no layer exists, so every target keeps its state, no layer
// can be linked and no command reaches a document.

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

        public bool CanDropNode(LinkTarget target, LayersDataSourceItem node)
        {
            return false;
        }

        public void DropNode(LinkTarget target, LayersDataSourceItem node)
        {
        }
    }
}
