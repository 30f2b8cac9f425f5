using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// A row of the index page's flattened tree: the index entry (topic or mark) it shows and
    /// whether its name is being edited. Both setters raise a notification only when the value
    /// actually changes.
    /// </summary>
    class IndexEntryTreeNodeViewModel : TreeNodeViewModel
    {
        private EntryModel source = null;

        private Boolean editMode = false;

        public EntryModel Source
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
