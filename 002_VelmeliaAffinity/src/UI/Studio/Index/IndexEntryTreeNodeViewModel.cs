using System;
using System.Collections.ObjectModel;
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

        /// <summary>
        /// Rebuilds the flat row list of a tree (the index, anchors and reading order pages') from the
        /// entries under its invisible root, reusing existing rows by position so the bound list is
        /// edited in place rather than replaced. Rows left over past the last visible entry are
        /// trimmed from the end.
        /// </summary>
        public static void Sync<TRow>(ObservableCollection<TRow> rows, EntryModel root) where TRow : IndexEntryTreeNodeViewModel, new()
        {
            int index = 0;

            AddRows(rows, ref index, 0, root);

            while (rows.Count > index)
            {
                rows.RemoveAt(rows.Count - 1);
            }
        }

        /// <summary>
        /// Walks the visible children depth-first, so each entry's row is followed by the rows of
        /// its own visible descendants. For example, a root with children A (child A1) and B gives
        /// rows A at level 0, A1 at level 1 and B at level 0, and index ends at 3.
        /// </summary>
        private static void AddRows<TRow>(ObservableCollection<TRow> rows, ref int index, int level, EntryModel node) where TRow : IndexEntryTreeNodeViewModel, new()
        {
            foreach (var child in node.VisibleChildren)
            {
                TRow vm;

                if (index < rows.Count)
                {
                    vm = rows[index];
                }
                else
                {
                    vm = new TRow();
                    rows.Add(vm);
                }

                // A reused row may have held a different entry, so every field is reassigned and
                // any in-progress edit is cancelled.
                vm.Source = child;
                vm.HasChildren = child.ShowExpander;
                vm.Level = level;
                vm.EditMode = false;

                index += 1;

                AddRows(rows, ref index, level + 1, child);
            }
        }
    }
}
