/*
 * Code-behind for a tree view of anchor entries that turns raw mouse input into selection, inline
 * rename, drag-and-drop and double-click open, and passes each outcome to an AnchorPageViewModel.
 * A left press records the pointer position and the entry under it, and decides whether a drag may
 * start. A later move past the system drag distance starts the drag, while a release on an entry
 * that was already selected starts the rename timer instead. Drag enter, leave and drop map the
 * element under the pointer to a target entry and report it to the view model for highlighting or
 * moving. PreviewMouseDownSelectedItem, PreviewMouseDownItem, IsDragPending and IsEditing are the
 * state these handlers share.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Studio.Anchors;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Controls;
using Velmelia.Windows.UI.Studio.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class AnchorsPage : Border, INotifyPropertyChanged, IStudioContextMenu
    {
        /// <summary>
        /// Non-null only when the press landed on an entry that was already part of the selection;
        /// the mouse-up handler treats that as a possible rename click.
        /// </summary>
        private AnchorEntryModel previewMouseDownSelectedItem;
        /// <summary>
        /// This is equal to previewDownSelectedItem if the item was previously selected, etc.
        /// but if the item was not selected previously, it's previewMouseDownItem needs to be the item you clicked on
        /// to be passed to the selection changed
        /// </summary>
        private AnchorEntryModel previewMouseDownItem;
        private bool isEditing;
        Point mouseDownPoint;

        /// <summary>
        /// Timer that occurs when you have the anchors page open and you hold down the left mouse while 
        /// over an item without changing focus.  If you hold for the same amount of time as a double click
        /// the item will be renamed.  Similar to how it works in explorer.
        /// </summary>
        private DispatcherTimer renameTimer = null;

        /// <summary>
        /// Created once in the constructor and also used as the DataContext, so the XAML bindings
        /// and these handlers work on the same instance.
        /// </summary>
        internal AnchorPageViewModel ViewModel { get; set; }

        public AnchorsPage()
        {
            InitializeComponent();
            this.ViewModel = new AnchorPageViewModel(Application.Current);
            this.DataContext = ViewModel;

            this.IsVisibleChanged += AnchorsPage_IsVisibleChanged;
        }

        private void AnchorsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Passes the page's visibility on to the data source each time it changes.
            this.DataSource.IsVisible = (bool)e.NewValue;
        }

        private void TreeNodeExpander_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton sourceButton = e.OriginalSource as ToggleButton;

            // The expander's DataContext is the row's tree-node wrapper, so the expanded flag is
            // flipped on the wrapped entry and not on the wrapper itself.
            AnchorEntryTreeNodeViewModel anchorEntryTreeNodeViewModel = sourceButton.DataContext as AnchorEntryTreeNodeViewModel;
            anchorEntryTreeNodeViewModel.Source.IsExpanded = !anchorEntryTreeNodeViewModel.Source.IsExpanded;

            // Recomputes which rows are visible, so the children of a collapsed node disappear and
            // those of an expanded node appear.
            ViewModel.UpdateVisibility();
        }

        /// <summary>
        /// Gets the model from the an event.  Ex. Drag and drop.  Does this by looking for the
        /// parent by what the datacontext would be for a treenode or an anchor model.
        /// </summary>
        private AnchorEntryModel GetModelFromEvent(object originalSource)
        {
            // The element's DataContext decides the result: a tree-node wrapper yields its Source,
            // a bare AnchorEntryModel yields itself, and anything else, including no ancestor,
            // yields null.
            var parent = VisualTreeExtensions.GetVisualAncestor<FrameworkElement>(originalSource as DependencyObject);

            if (parent != null)
            {
                AnchorEntryTreeNodeViewModel AnchorEntryTreeNodeViewModel = parent.DataContext as AnchorEntryTreeNodeViewModel;

                if (AnchorEntryTreeNodeViewModel != null)
                {
                    return AnchorEntryTreeNodeViewModel.Source;
                }

                AnchorEntryModel ItemModel = parent.DataContext as AnchorEntryModel;

                if (ItemModel != null)
                {
                    return ItemModel;
                }
            }

            return null;
        }

        private void TreeView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A drag can begin only after InitDrag armed IsDragPending on this press and nothing
            // since has cancelled it.
            if (e.LeftButton == MouseButtonState.Pressed && IsDragPending)
            {
                // Any movement with the button held cancels a pending rename, so a slow drag never
                // ends in edit mode.
                StopRenameTimer();

                Point downPos = e.GetPosition(this);

                bool pointInRect = false;

                // Either axis alone is enough: if the horizontal drag distance is 4, a move of 4
                // pixels across and 0 down still starts the drag.
                if (Math.Abs(downPos.X - mouseDownPoint.X) >= SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(downPos.Y - mouseDownPoint.Y) >= SystemParameters.MinimumVerticalDragDistance)
                {
                    pointInRect = true;
                }

                if (previewMouseDownItem != null &&
                   pointInRect)
                {
                    // Disarmed before DoDragDrop, which does not return until the drop ends, so
                    // further move events cannot start a second drag.
                    IsDragPending = false;

                    // Cleared so the mouse-up that follows the drop does not start a rename or
                    // collapse the selection.
                    PreviewMouseDownSelectedItem = null;
                    // Drags every selected item, not only the one under the pointer, which is why
                    // InitDrag keeps the selection intact.
                    System.Windows.DragDrop.DoDragDrop(TreeView, TreeView.SelectedItems, DragDropEffects.Move | DragDropEffects.Link);
                    e.Handled = true;
                }
            }

            base.OnPreviewMouseMove(e);
        }

        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            // Holding Shift during the drag asks for a link; without it the drop moves. Drop reads
            // the same key to choose which one to perform.
            if (e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey))
            {
                e.Effects = DragDropEffects.Link;
            }
            else
            {
                // Use move
                e.Effects = DragDropEffects.Move;
            }

            e.Handled = true;
        }

        private void TreeView_Drop(object sender, DragEventArgs e)
        {
            var parent = VisualTreeExtensions.GetVisualAncestor<FrameworkElement>(e.OriginalSource as DependencyObject);

            if (parent != null)
            {
                AnchorEntryTreeNodeViewModel AnchorEntryTreeNodeViewModel = parent.DataContext as AnchorEntryTreeNodeViewModel;

                if (AnchorEntryTreeNodeViewModel != null)
                {
                    // The target is resolved the same way as in DragEnter; a page-level
                    // DataContext means the empty area, reported as a null target.
                    ViewModel.Drop(AnchorEntryTreeNodeViewModel.Source, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                }
                else
                {
                    AnchorEntryModel anchorEntryModel = parent.DataContext as AnchorEntryModel;
                    if (anchorEntryModel != null)
                    {
                        ViewModel.Drop(anchorEntryModel, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                    }
                    else
                    {
                        AnchorPageViewModel anchorPageViewModel = parent.DataContext as AnchorPageViewModel;
                        if (anchorPageViewModel != null)
                        {
                            ViewModel.Drop(null, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                        }
                    }
                }
            }

            // Runs even when no target was found, so the drop highlight and the dragged selection
            // are always reset.
            ViewModel.ClearPreviewDrop();
            TreeView.SelectedItems.Clear();
        }

        public AnchorEntryModel PreviewMouseDownSelectedItem
        {
            get
            {
                return previewMouseDownSelectedItem;
            }
            set
            {
                previewMouseDownSelectedItem = value;
                OnPropertyChanged("PreviewMouseDownSelectedItem");
            }
        }

        public AnchorEntryModel PreviewMouseDownItem
        {
            get
            {
                return previewMouseDownItem;
            }
            set
            {
                previewMouseDownItem = value;
                OnPropertyChanged("PreviewMouseDownItem");
            }
        }

        public bool IsDragPending { get; set; }

        public bool IsEditing
        {
            get
            {
                return isEditing;
            }
            set
            {
                // Leaving edit mode also forgets the pressed entry, so the mouse-up that ends an
                // edit cannot start another rename.
                isEditing = value;
                if (!isEditing)
                {
                    PreviewMouseDownSelectedItem = null;
                }
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #endregion INotifyPropertyChanged Members

        private void TreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Every new press cancels a rename still waiting from the previous click, so two quick
            // clicks open the item instead of renaming it.
            StopRenameTimer();

            if (!IsEditing)
            {
                // On the second click of a double click, previewMouseDownItem still holds the
                // entry recorded by InitDrag on the first click.
                if (e.ClickCount == 2)
                {
                    PreviewMouseDownSelectedItem = null;
                    var parent = VisualTreeExtensions.GetVisualAncestor<ButtonBase>(e.OriginalSource as DependencyObject);
                    if (parent == null)
                    {
                        // if the double click is on a button make sure we don't open the item
                        ViewModel.DoubleClick(previewMouseDownItem);
                    }
                    e.Handled = true;
                }
                else
                {
                    // This makes sure the selection stays intact for drag and drop
                    InitDrag(e.OriginalSource as DependencyObject, e);
                }
            }
        }

        private void treeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (previewMouseDownSelectedItem != null && !IsEditing)
            {
                // A timer starts only if the press was inside an InlineTextEditor; otherwise the
                // call does nothing. The rename waits for it, so a second click still opens the item.
                StartRenameTimer(VisualTreeExtensions.GetVisualAncestor<InlineTextEditor>(e.OriginalSource as DependencyObject));

                // Because the press on a selected entry was handled, the tree did not change the
                // selection; with several entries selected, a plain click now narrows the
                // selection to the clicked one.
                if (ViewModel.GetSelection().Count() != 1)
                {
                    TreeView.SelectedItem = ViewModel.GetContainerForModel(previewMouseDownSelectedItem);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Inits a drag if its needed.  Otherwise don't.
        /// </summary>
        private void InitDrag(DependencyObject originalSource, MouseButtonEventArgs e)
        {
            // Dragging is armed only when the data source is in hierarchical mode.
            IsDragPending = DataSource.IsShowHierarchical;

            // Measured relative to the page, as in the mouse-move handler, so the two positions
            // are compared in the same coordinates.
            mouseDownPoint = e.GetPosition(this);

            var parent = VisualTreeHelperExtensions.FindVisualAncestorOfType<ButtonBase>(ExtensionMethods.GetVisualOrLogicalParent(originalSource));

            // Presses on buttons such as the expander clear the recorded entries, so they neither
            // rename nor open anything.
            if (parent != null)
            {
                PreviewMouseDownSelectedItem = null;
                PreviewMouseDownItem = null;

                return;
            }

            IEnumerable<AnchorEntryModel> selection = ViewModel.GetSelection();
            // Assigned through the field, so no PropertyChanged is raised for PreviewMouseDownItem
            // here.
            this.previewMouseDownItem = GetModelFromEvent(e.OriginalSource);

            if (selection.Contains(previewMouseDownItem))
            {
                PreviewMouseDownSelectedItem = previewMouseDownItem;
                // Handling the press on an already-selected entry stops the tree from resetting a
                // multi-selection before a drag can use it.
                e.Handled = true;
            }
            else
            {
                PreviewMouseDownSelectedItem = null;
            }

            // An entry that cannot be edited is never dragged.
            if (PreviewMouseDownSelectedItem != null && !PreviewMouseDownSelectedItem.CanEdit)
            {
                IsDragPending = false;
            }
        }

        /// <summary>
        /// Starts the rename timer
        /// </summary>
        private void StartRenameTimer(InlineTextEditor ite)
        {
            // Only one timer exists at a time. The tick stops the timer but leaves the field set,
            // so later calls do nothing until StopRenameTimer on the next press clears it.
            if (ite != null && renameTimer == null)
            {
                // The delay is the system double-click time, so a second click that arrives in
                // time cancels the rename through the mouse-down handler.
                renameTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(Win32Methods.GetDoubleClickTime()), DispatcherPriority.Input, (sender, args) =>
                {
                    renameTimer.Stop();
                    // Once renaming begins, any later mouse movement is no longer treated as the
                    // start of a drag.
                    IsDragPending = false;

                    if (ite != null)
                    {
                        ite.IsEditing = true;
                    }
                },
                this.Dispatcher);

                renameTimer.Start();
            }
        }

        /// <summary>
        /// Stops the rename timer
        /// </summary>
        private void StopRenameTimer()
        {
            // Rename timer
            if (renameTimer != null)
            {
                renameTimer.Stop();
                renameTimer = null;
            }
        }

        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Each entered element is reported, so the preview follows the pointer from row to
            // row; elements with an unrecognised DataContext clear it.
            var parent = VisualTreeExtensions.GetVisualAncestor<FrameworkElement>(e.OriginalSource as DependencyObject);

            if (parent != null)
            {
                AnchorEntryTreeNodeViewModel AnchorEntryTreeNodeViewModel = parent.DataContext as AnchorEntryTreeNodeViewModel;

                if (AnchorEntryTreeNodeViewModel != null)
                {
                    ViewModel.PreviewDrop(AnchorEntryTreeNodeViewModel);
                }
                else
                {
                    AnchorEntryModel anchorEntryModel = parent.DataContext as AnchorEntryModel;
                    if (anchorEntryModel != null)
                    {
                        ViewModel.PreviewDrop(anchorEntryModel);
                    }
                    else
                    {
                        AnchorPageViewModel anchorPageViewModel = parent.DataContext as AnchorPageViewModel;
                        if (anchorPageViewModel != null)
                        {
                            ViewModel.PreviewDrop(anchorPageViewModel);
                        }
                        else
                        {
                            ViewModel.ClearPreviewDrop();
                        }
                    }
                }
            }
            else
            {
                ViewModel.ClearPreviewDrop();
            }
        }

        private void TreeView_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.ClearPreviewDrop();
        }

        private void TreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tree's selection changes are forwarded unchanged; the view model reads the
            // selection itself through GetSelection.
            this.ViewModel.SelectionChanged();
        }

        /// <summary>
        /// The show anchors tick follows the current view's, asked again each time the menu opens,
        /// as the main menu asks before it shows an item.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            ((Interop.Persona.Commands.Command)ViewModel.ShowAnchorsCommand).UpdateIsChecked();
        }

        public ContextMenu GetContextMenu()
        {
            ContextMenu contextMenu = this.ContextMenu;
            // Tag carries the page's data source along with the shared context menu instance.
            contextMenu.Tag = this.DataSource;
            return contextMenu;
        }

        private AnchorsPageDataSource DataSource
        {
            get
            {
                // A direct cast, so a DataContext that is not an AnchorsPageDataSource throws
                // InvalidCastException here.
                AnchorsPageDataSource result = (AnchorsPageDataSource)DataContext;
                return result;
            }
        }
    }
}
