using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// The rows of a page's flattened entry tree (the index, anchors and reading order pages'),
    /// the row being renamed and the drop they preview: at most one row highlighted at a time, or
    /// the whole page (IsHighlighted).
    /// </summary>
    class EntryRows<TRow> : ObservableCollection<TRow> where TRow : IndexEntryTreeNodeViewModel, new()
    {
        private TRow highlighted;
        private bool isHighlighted;

        public bool IsHighlighted
        {
            get { return isHighlighted; }
            set
            {
                if (isHighlighted != value)
                {
                    isHighlighted = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsHighlighted)));
                }
            }
        }

        /// <summary>
        /// Highlights the target container.
        /// </summary>
        /// <param name="targetContainer">The currently hovered container.</param>
        public void PreviewDrop(TRow targetContainer)
        {
            //Early-out if we're already focused on this one
            if (highlighted == targetContainer)
            {
                return;
            }

            // Clearing first keeps at most one row highlighted and turns off the page highlight.
            ClearPreviewDrop();

            // A null container leaves nothing highlighted.
            if (targetContainer == null)
            {
                return;
            }

            targetContainer.IsHighlighted = true;
            highlighted = targetContainer;
        }

        /// <summary>
        /// Removes any highlighting previously done.
        /// </summary>
        public void ClearPreviewDrop()
        {
            if (highlighted != null)
            {
                highlighted.IsHighlighted = false;
                highlighted = null;
            }
            IsHighlighted = false;
        }

        /// <summary>
        /// Puts the entry's row in edit mode.
        /// </summary>
        public void BeginEdit(EntryModel model)
        {
            // Only rows present in the list can enter edit mode; an entry that has no row is
            // ignored.
            var container = GetContainerForModel(model);

            // Trigger edit mode for given container if found
            if (container != null)
            {
                container.EditMode = true;
            }
        }

        /// <summary>
        /// Returns the container for the given target.
        /// </summary>
        public TRow GetContainerForModel(EntryModel target)
        {
            // Linear search; returns null when the entry has no row.
            return this.FirstOrDefault(i => i.Source == target);
        }

        /// <summary>
        /// Rebuilds the rows from the entries under the tree's invisible root, reusing existing rows
        /// by position so the bound list is edited in place rather than replaced. Rows left over
        /// past the last visible entry are trimmed from the end.
        /// </summary>
        public void Sync(EntryModel root)
        {
            int index = 0;

            AddRows(ref index, 0, root);

            while (Count > index)
            {
                RemoveAt(Count - 1);
            }
        }

        /// <summary>
        /// Walks the visible children depth-first, so each entry's row is followed by the rows of
        /// its own visible descendants. For example, a root with children A (child A1) and B gives
        /// rows A at level 0, A1 at level 1 and B at level 0, and index ends at 3.
        /// </summary>
        private void AddRows(ref int index, int level, EntryModel node)
        {
            foreach (var child in node.VisibleChildren)
            {
                TRow vm;

                if (index < Count)
                {
                    vm = this[index];
                }
                else
                {
                    vm = new TRow();
                    Add(vm);
                }

                // A reused row may have held a different entry, so every field is reassigned and
                // any in-progress edit is cancelled.
                vm.Source = child;
                vm.HasChildren = child.ShowExpander;
                vm.Level = level;
                vm.EditMode = false;

                index += 1;

                AddRows(ref index, level + 1, child);
            }
        }
    }
}
