using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.ReadingOrder
{
    /// <summary>
    /// Flattens the reading order tree into Items for display and keeps drop highlighting on at
    /// most one row, or on the whole page, at a time. The selection is the list's: the rows
    /// selected in TreeView.
    /// </summary>
    class ReadingOrderPageViewModel : ReadingOrderPageDataSource
    {
        public ReadingOrderPageViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }

        /// <summary>
        /// The list that shows Items; its selected rows are the selection.
        /// </summary>
        public ListBox TreeView { get; set; }

        /// <summary>
        /// Every visibility update re-flattens the tree into Items, and rows rebuilt this way lose
        /// any rename in progress.
        /// </summary>
        public override void UpdateVisibility()
        {
            base.UpdateVisibility();

            SyncTreeNodes();
        }

        /// <summary>
        /// Scrolls the list to the entry's row; an entry without a row is ignored.
        /// </summary>
        public override void ScrollIntoView(ReadingOrderEntryModel model)
        {
            base.ScrollIntoView(model);

            var container = GetContainerForModel(model);
            if (container != null && TreeView != null)
            {
                TreeView.ScrollIntoView(container);
            }
        }

        /// <summary>
        /// A double click goes to the entry in the document, when that can be done.
        /// </summary>
        internal void DoubleClick(ReadingOrderEntryModel item)
        {
            if (ArticleSourceCommand.CanExecute(item))
            {
                ArticleSourceCommand.Execute(item);
            }
        }

        internal void BeginEdit(ReadingOrderEntryModel model)
        {
            Items.BeginEdit(model);
        }

        #region Tree management

        public Index.EntryRows<Index.IndexEntryTreeNodeViewModel> Items { get; } = new Index.EntryRows<Index.IndexEntryTreeNodeViewModel>();

        /// <summary>
        /// The root itself gets no row; its children sit at level 0.
        /// </summary>
        private void SyncTreeNodes()
        {
            Items.Sync(m_root);
        }

        #endregion

        #region Drag drop

        /// <summary>
        /// Highlights the target container.
        /// </summary>
        internal void PreviewDrop(Index.IndexEntryTreeNodeViewModel targetContainer)
        {
            Items.PreviewDrop(targetContainer);
        }

        /// <summary>
        /// Highlights the container for the target.
        /// </summary>
        internal void PreviewDrop(ReadingOrderEntryModel target)
        {
            PreviewDrop(GetContainerForModel(target));
        }

        /// <summary>
        /// Highlights the whole page: a drop there goes before every article when atTop is set,
        /// else after them.
        /// </summary>
        internal void PreviewDrop(ReadingOrderPageViewModel targetView, bool atTop)
        {
            ClearPreviewDrop();

            dropAtTop = atTop;
            Items.IsHighlighted = true;
        }

        /// <summary>
        /// Removes any highlighting previously done.
        /// </summary>
        internal void ClearPreviewDrop()
        {
            Items.ClearPreviewDrop();
        }

        /// <summary>
        /// Drops the selection onto the target article, or with no target onto the page, at its
        /// top or bottom as last previewed. A target that cannot take the selection takes nothing.
        /// </summary>
        internal void Drop(ReadingOrderEntryModel target, bool link)
        {
            List<ReadingOrderEntryModel> selection = GetSelection().ToList();

            if (selection.Count > 0 && (target == null || CanDropOn(selection, target)))
            {
                Drop(selection, target, target == null && dropAtTop, link);
            }

            ClearPreviewDrop();
        }

        /// <summary>
        /// Returns the selected entries, in list order.
        /// </summary>
        internal IEnumerable<ReadingOrderEntryModel> GetSelection()
        {
            if (TreeView == null)
            {
                return Enumerable.Empty<ReadingOrderEntryModel>();
            }

            // Materialised so later changes to the list do not alter it.
            return Items.Where(i => TreeView.SelectedItems.Contains(i)).Select(i => (ReadingOrderEntryModel)i.Source).ToList();
        }

        /// <summary>
        /// Returns the container for the given target, or null when the entry has no row.
        /// </summary>
        internal Index.IndexEntryTreeNodeViewModel GetContainerForModel(ReadingOrderEntryModel target)
        {
            return Items.GetContainerForModel(target);
        }

        #endregion

        /// <summary>
        /// Invoked when the selection state has changed on the tree.
        /// </summary>
        internal void SelectionChanged()
        {
            OnSelectedReadingModelsChanged();
        }

        private bool dropAtTop;
    }
}
