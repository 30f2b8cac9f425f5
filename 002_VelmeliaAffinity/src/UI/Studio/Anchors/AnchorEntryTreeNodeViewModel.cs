using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Anchors
{
    /// <summary>
    /// Tree node holding an AnchorEntryModel and an edit-mode flag. Both setters raise a
    /// notification only when the value actually changes.
    /// </summary>
    class AnchorEntryTreeNodeViewModel : 
        UI.Studio.Index.TreeNodeViewModel
    {
        private AnchorEntryModel entryViewModel = null;

        private Boolean editMode = false;

        public AnchorEntryModel Source
		{
            set
            {
                if (entryViewModel != value)
                {
                    entryViewModel = value;
                    OnPropertyChanged("Source");
                }
            }

            get { return entryViewModel; } 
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
