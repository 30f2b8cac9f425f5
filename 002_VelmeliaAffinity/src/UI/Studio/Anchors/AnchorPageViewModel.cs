using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.Data;

namespace Velmelia.Affinity.UI.Studio.Anchors
{
    /// <summary>
    /// Flattens the anchor tree into Items for display and keeps drop highlighting on at most one
    /// row, or on the whole page, at a time.
    /// </summary>
    class AnchorPageViewModel : AnchorsPageDataSource
    {
        public AnchorPageViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
           
            PrepareCommands();
            
        }

        /// <summary>
        /// Handlers are attached only while the page is visible. Each change to visible must be
        /// matched by a change to hidden, or a handler is attached twice.
        /// </summary>
        protected override void OnIsVisibleChanged()
        {
            var interop = GetService<InteropService>();
            if (IsVisible)
            {
                // Subscribe to closedocument && newdocument routines
                interop.NewDocumentNotification += InteropService_NewDocumentNotification;
                interop.CloseDocumentNotification += InteropService_CloseDocumentNotification;
            }
            else
            {
                // Unsubscribe from cloedocument && new document routines
               interop.NewDocumentNotification -= InteropService_NewDocumentNotification;
                interop.CloseDocumentNotification -= InteropService_CloseDocumentNotification;
            }

            // call base
            base.OnIsVisibleChanged();
        }

        /// <summary>
        /// Updates the visibility of info in UI if page is visible.
        /// </summary>
        public override void UpdateVisibility()
        {
            base.UpdateVisibility();

            // Every visibility update re-flattens the tree into Items, and rows rebuilt this way
            // lose any rename in progress.
            SyncTreeNodes();
        }

        /// <summary>
        /// When document is closed, we need to update UI enable state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InteropService_CloseDocumentNotification(object sender, CloseDocumentNotificationEventArgs e)
        {
            UpdateEnabledState();
        }

        /// <summary>
        /// When a new document is created, we need to update UI enable state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InteropService_NewDocumentNotification(object sender, NewDocumentNotificationEventArgs e)
        {
            UpdateEnabledState();
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();

            UpdateEnabledState();
        }

        private void UpdateEnabledState()
        {
            // Enabled exactly when a document is present. This is re-evaluated on document change
            // and on new or closed document notifications.
            IsEnabled = Document != null;
        }

        /// <summary>
        /// Renames the given anchor. Does not trigger an edit mode in the UI.
        /// </summary>
        public ICommand SetAnchorNameCommand { get; set; }

        /// <summary>
        /// Shows or hides the anchors in the current view.
        /// </summary>
        public ICommand ShowAnchorsCommand { get; set; }

        /// <summary>
        /// Prepares delegate commands.
        /// </summary>
        private void PrepareCommands()
        {
            // Renames using the anchor's current Label, so the new name must already be stored in
            // Label when the command runs.
            SetAnchorNameCommand =
                new DelegateCommand<AnchorEntryModel>(anchor => RenameAnchor(anchor, anchor.Label));

            ShowAnchorsCommand = new ShowAnchorsCommand();
        }

        /// <summary>
        /// Pre-order walk over Children, including ones not in VisibleChildren. Root A with child B
        /// (which has child C) and child D yields A, B, C, D.
        /// </summary>
        private IEnumerable<AnchorEntryModel> GetModelWithChildren(AnchorEntryModel root)
        {
            return Enumerable.Repeat(root, 1).Concat(root.Children.SelectMany(c => GetModelWithChildren((AnchorEntryModel)c)));
        }

        internal void DoubleClick(AnchorEntryModel item)
        {
            BringItemIntoView(item);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        internal void BeginEdit(AnchorEntryModel model)
        {
            Items.BeginEdit(model);
        }

        #region Tree management

        private Index.EntryRows<AnchorEntryTreeNodeViewModel> items = new Index.EntryRows<AnchorEntryTreeNodeViewModel>();
        public Index.EntryRows<AnchorEntryTreeNodeViewModel> Items
        {
            get { return items; }
            set
            {
                if (items != value)
                {
                    items = value;
                    OnPropertyChanged("Items");
                }
            }
        }

        /// <summary>
        /// The root itself gets no row; its children sit at level 0. Every sync ends any rename
        /// in progress.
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
        /// <param name="targetContainer">The currently hovered container.</param>
        internal void PreviewDrop(AnchorEntryTreeNodeViewModel targetContainer)
        {
            Items.PreviewDrop(targetContainer);
        }

        /// <summary>
        /// Highlights the whole view.
        /// </summary>
        internal void PreviewDrop(AnchorPageViewModel targetView)
        {
            // The argument is not used; this page itself is highlighted after any row highlight is
            // cleared.
            ClearPreviewDrop();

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
        /// Highlights the container for the target.
        /// </summary>
        internal void PreviewDrop(AnchorEntryModel target)
        {
            // An anchor with no row gives a null container, which only clears the highlight.
            PreviewDrop(GetContainerForModel(target));
        }

        /// <summary>
        /// Perform drop.
        /// </summary>
        internal void Drop(AnchorEntryModel target, bool link)
        {
            // The dragged items are the current selection, not the target; link is passed through
            // unchanged.
            Drop(GetSelection(), target, link);
        }

        private bool AnySelected => Items.Any(i => i.Source.IsSelected);

        /// <summary>
        /// Returns the selected items.
        /// </summary>
        internal IEnumerable<AnchorEntryModel> GetSelection()
        {
            // Only listed rows are considered, so a selected anchor without a row is left out. The
            // list is materialised so later changes to Items do not alter it, and its order
            // follows the tree.
            return Items.Where(i => i.Source.IsSelected).Select(i => i.Source).ToList();
        }

        /// <summary>
        /// Returns the container for the given target.
        /// </summary>
        internal AnchorEntryTreeNodeViewModel GetContainerForModel(AnchorEntryModel target)
        {
            return Items.GetContainerForModel(target);
        }

        #endregion

        /// <summary>
        /// Invoked when the selection state has changed on the tree.
        /// </summary>
        internal void SelectionChanged()
        {
            OnSelectedAnchorsChanged();
        }

        private bool isEnabled;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }
    }
}
