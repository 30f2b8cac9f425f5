using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.ReadingOrder
{
    /// <summary>
    /// A row of the reading order page's flattened tree: the entry (article or placed item) it
    /// shows and whether its name is being edited. Both setters raise a notification only when
    /// the value actually changes.
    /// </summary>
    class ReadingOrderTreeNodeViewModel : Index.TreeNodeViewModel
    {
        private ReadingOrderEntryModel source = null;

        private Boolean editMode = false;

        public ReadingOrderEntryModel Source
        {
            get { return source; }
            set
            {
                if (source != value)
                {
                    source = value;
                    OnPropertyChanged("Source");
                }
            }
        }

        public Boolean EditMode
        {
            get { return editMode; }
            set
            {
                if (editMode != value)
                {
                    editMode = value;
                    OnPropertyChanged("EditMode");
                }
            }
        }
    }
}
