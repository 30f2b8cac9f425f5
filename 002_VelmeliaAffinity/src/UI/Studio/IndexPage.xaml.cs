/*
 * Code-behind for the index tree page. It creates an IndexPageViewModel as both ViewModel and
 * DataContext and turns mouse, drag-and-drop, context-menu and selection events into calls on it.
 * Three fields link the mouse handlers: a press records the position, the item under the pointer
 * and, if that item was already selected, a deferred item. A move past the system drag threshold
 * starts a drag and drops the deferred item. A release then either begins an edit or narrows the
 * selection to it. Drag enter and leave drive a drop preview, and Drop hands the target to the
 * view model, where Shift means link.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop.Utilities;
using ListBox = System.Windows.Controls.ListBox;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class IndexPage : ReflectedLayoutStudioPage
    {
        /// <summary>
        /// This is null when ViewModel is not an IndexPageViewModel, and the handlers below rely on
        /// the constructor having set one.
        /// </summary>
        internal Index.IndexPageViewModel IndexPageViewModel => ViewModel as Index.IndexPageViewModel;

        public IndexPage()
        {
            InitializeComponent();

            ViewModel = new Index.IndexPageViewModel(Application.Current);
            DataContext = ViewModel;

            IsVisibleChanged += IndexPage_IsVisibleChanged;
        }

        private void IndexPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            IndexPageViewModel.IsVisible = IsVisible;
        }

        private void TreeNodeExpander_Click(object sender, RoutedEventArgs e)
        {
            var toggleButton = e.OriginalSource as ToggleButton;
            var viewModel = toggleButton.DataContext as Index.IndexEntryTreeNodeViewModel;
            // The expansion flag lives on the underlying model, and the filter is then refreshed
            // so the view model can recompute what the tree shows.
            viewModel.Source.IsExpanded = !viewModel.Source.IsExpanded;
            IndexPageViewModel.UpdateFilter();
        }

        /// <summary>
        /// Resolves the EntryModel under the pointer: a tree-node view model yields its Source, a
        /// DataContext that is already an EntryModel is used directly, and anything else gives
        /// null.
        /// </summary>
        private EntryModel GetModelFromEvent(object originalSource)
        {
            var host = (originalSource as DependencyObject).GetVisualAncestor<FrameworkElement>();
            if (host != null)
            {
                if (host.DataContext is Index.IndexEntryTreeNodeViewModel viewModel)
                    return viewModel.Source;
                else
                {
                    // Deal with DataContext not always being set by ListBoxItem getting recycled
                    if (host.DataContext is EntryModel model)
                        return model;
                }
            }
            return null;
        }

        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Only begin a drag if the mouse has moved outside the drag threshold
                Point mousePosition = e.GetPosition(this);
                // Either axis passing its threshold is enough. For example, with a horizontal
                // threshold of 4, moving 5 px right and 0 px down starts a drag.
                bool validDrag = (Math.Abs(mousePosition.X - mouseDownPoint.X) >= SystemParameters.MinimumHorizontalDragDistance ||
                                  Math.Abs(mousePosition.Y - mouseDownPoint.Y) >= SystemParameters.MinimumVerticalDragDistance);

                if ((previewMouseDownItem != null) && validDrag)
                {
                    // Clearing the deferred item stops the mouse-up that ends this gesture from
                    // starting an edit or changing the selection.
                    previewMouseDownSelectedItem = null;
                    // This drags all selected items, not only the one pressed. DoDragDrop does not
                    // return until the drag finishes.
                    System.Windows.DragDrop.DoDragDrop(TreeView,TreeView.SelectedItems,DragDropEffects.Move | DragDropEffects.Link);
                }
            }
        }

        private void TreeView_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Shift selects Link, which matches the flag that Drop passes to the view model.
            if (e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey))
                e.Effects = DragDropEffects.Link;
            else
                e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void TreeView_Drop(object sender, System.Windows.DragEventArgs e)
        {
            // The target is resolved the same way as in GetModelFromEvent, and when no entry is
            // found nothing is dropped.
            var host = (e.OriginalSource as DependencyObject).GetVisualAncestor<FrameworkElement>();
            if (host != null)
            {
                if (host.DataContext is Index.IndexEntryTreeNodeViewModel viewModel)
                    IndexPageViewModel.Drop(viewModel.Source, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                else
                {
                    // Deal with DataContext not always being set by ListBoxItem getting recycled
                    if (host.DataContext is EntryModel model)
                        IndexPageViewModel.Drop(model, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                }
            }
            // The preview and the selection are cleared after every drop, whether or not it
            // reached an entry.
            IndexPageViewModel.ClearPreviewDrop();
            TreeView.SelectedItems.Clear();
        }

        private EntryModel previewMouseDownSelectedItem;
        private EntryModel previewMouseDownItem;
        private Point mouseDownPoint;

        private void TreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to this page, the same frame that TreeView_MouseMove
            // measures against.
            mouseDownPoint = e.GetPosition(this);
            // The selection is read before this press can change it, so the check below sees the
            // state before the click.
            var selected = IndexPageViewModel.GetSelection();
            previewMouseDownItem = GetModelFromEvent(e.OriginalSource);

            if (e.ClickCount == 2)
            {
                // Double-clicks on a button, such as an expander, are not treated as item
                // double-clicks, but the event is marked handled either way.
                if ((e.OriginalSource as DependencyObject).GetVisualAncestor<ButtonBase>() == null)
                    IndexPageViewModel.DoubleClick(previewMouseDownItem);

                e.Handled = true;
            }
            else
            {
                if (selected.Contains(previewMouseDownItem))
                {
                    // Set the item we're going to select later. We can't do this immediately as
                    // it might be a drag attempt.
                    previewMouseDownSelectedItem = previewMouseDownItem;
                    // Handling the press keeps the tree from collapsing a multi-selection to this
                    // item, so the whole selection can still be dragged.
                    e.Handled = true;
                }
                else
                {
                    previewMouseDownSelectedItem = null;
                }
            }
        }

        private void treeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This was sent to us as we dragged a selected item accross the control.
            if (previewMouseDownSelectedItem != null)
            {
                // For better usablity we disallow editing as a part of a multi-selection.
                if (IndexPageViewModel.GetSelection().Count() == 1)
                    IndexPageViewModel.BeginEdit(previewMouseDownSelectedItem);
                else
                    TreeView.SelectedItem = IndexPageViewModel.GetContainerForModel(previewMouseDownSelectedItem);
            }

            // Both fields are reset on every release so the next press starts fresh.
            previewMouseDownSelectedItem = null;
            previewMouseDownItem = null;
        }

        private void TreeView_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            var host = (e.OriginalSource as DependencyObject).GetVisualAncestor<FrameworkElement>();
            if (host != null)
            {
                // The hovered node becomes the preview target, and a hover over anything that is
                // not an entry clears the preview.
                if (host.DataContext is Index.IndexEntryTreeNodeViewModel viewModel)
                    IndexPageViewModel.PreviewDrop(viewModel);
                else
                {
                    // Deal with DataContext not always being set by ListBoxItem getting recycled
                    if (host.DataContext is EntryModel model)
                        IndexPageViewModel.PreviewDrop(model);
                    else
                        IndexPageViewModel.ClearPreviewDrop();
                }
            }
            else
                IndexPageViewModel.ClearPreviewDrop();
        }

        private void TreeView_DragLeave(object sender, System.Windows.DragEventArgs e)
        {
            IndexPageViewModel.ClearPreviewDrop();
        }

        private void TreeView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // When PrepareContextMenu returns true the event is handled, which stops the menu from
            // opening.
            e.Handled = IndexPageViewModel.PrepareContextMenu(GetModelFromEvent(e.OriginalSource));
        }

        public override System.Windows.Controls.ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }

        private void TreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The view model reads the selection itself, so the event arguments are not passed on.
            IndexPageViewModel.SelectionChanged();
        }

        private void FindResultsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected result is shown, and a change that only deselects does
            // nothing.
            if (e.AddedItems.Count > 0)
            {
                var result = e.AddedItems[0] as FindResultViewModel;
                if (result != null)
                    IndexPageViewModel.ShowFindResult(result);
            }
        }
    }
}
