// Stands in for the native engine: the appearance page reads the fills and strokes of the
// selection from the engine as items (of which one of each kind is the current one), reads them
// again when the selection or its attributes change, and has the engine add a fill or a stroke,
// remove or duplicate the chosen item, make the chosen item current and move an item that is
// dragged to another place in the list. The engine is not here: nothing is selected, so the list
// is empty and no command reaches a document.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class AppearancePageDataSource
    {
        private void Repopulate(bool isPreview)
        {
            m_items = new List<AppearanceItem>();
            OnPropertyChanged("Items");
        }

        private void Update(bool isPreview, bool selectionChanged)
        {
        }

        private void OnSelectedIndexChanged()
        {
        }

        private void OnAddStrokeCommand(object param)
        {
        }

        private void OnAddFillCommand(object param)
        {
        }

        private void OnRemoveItemCommand(object param)
        {
        }

        private void OnDuplicateItemCommand(object param)
        {
        }

        public void DropItem(object sourceItem, object targetCategory, object targetItem, bool after, bool copy)
        {
        }
    }
}
