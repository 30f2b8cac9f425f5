/*
 * Runs the reading-order tree for a ReadingOrderPageViewModel and turns mouse gestures into
 * selection, inline rename and drag-and-drop reordering. A left press records the entry under the
 * pointer and whether it was already selected. Moving past the system drag distance starts a
 * blocking DoDragDrop, while a 16 ms timer and a mouse-wheel hook scroll the tree. Releasing on an
 * already-selected entry begins editing and starts a timer of double-click length that opens the
 * inline editor unless another press cancels it. Drop handlers find the target entry from the
 * element under the pointer and pass the Shift state to ViewModel.Drop as the link flag.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Velmelia.Affinity.UI.Studio.ReadingOrder;
using Velmelia.Windows;
using SysWin = System.Windows;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Controls;
using VelmeliaApplication = Velmelia.Affinity.Application;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for ReadingOrderPage.xaml
    /// </summary>
    public partial class ReadingOrderPage : Border, IStudioContextMenu, INotifyPropertyChanged
    {
        /// <summary>
        /// Environment.TickCount64 of the last auto-scroll step. AutoScrollInterval throttles steps
        /// to at most one per 100 ms, although the drag timer ticks every 16 ms.
        /// </summary>
        private long AutoScrollTimeElapsed = 0;
        /// <summary>
        /// Measured in milliseconds, matching Environment.TickCount64.
        /// </summary>
        private static readonly long AutoScrollInterval = 100;
        /// <summary>
        /// Guards BeginDrag so a second drag cannot start while DoDragDrop is still running.
        /// </summary>
        private bool InDrag = false;

        /// <summary>
        /// Non-null only when the last press landed on an entry that was already selected; the
        /// mouse-up handler then takes the edit path instead of the selection path.
        /// </summary>
        private ReadingOrderEntryModel previewMouseDownSelectedItem;
        /// <summary>
        /// Entry under the last press, or null when the press hit empty space or a button.
        /// </summary>
        private ReadingOrderEntryModel previewMouseDownItem;
        private bool isEditing = false;
        /// <summary>
        /// Some controls such as buttons control themselves and unselect. This
        /// captures whether a button has been pressed such that on mouse up,
        /// we do not unselect.
        /// </summary>
        private bool ButtonPressed = false;
        
        internal ReadingOrderPageViewModel ViewModel { get; set; }
        /// <summary>
        /// Press position in page coordinates, compared against later mouse positions to detect a
        /// drag.
        /// </summary>
        private Point mouseDownPoint;
        /// <summary>
        /// Non-null from StartRenameTimer until StopRenameTimer; it stays set after firing, which
        /// blocks a new timer until the next press clears it.
        /// </summary>
        private DispatcherTimer renameTimer;

        /// <summary>
        /// Which edge hot zone the pointer is in during a drag.
        /// </summary>
        enum AutoScrollLocation
        {
            Above,
            Below,
            None
        };

        public ReadingOrderPage()
        {
            InitializeComponent();

            // The tree is handed to the view model before DataContext is set, so bindings see a
            // view model that already has its tree.
            ViewModel = new ReadingOrderPageViewModel(VelmeliaApplication.Current);
            ViewModel.TreeView = TreeView;
            this.DataContext = ViewModel;

            this.IsVisibleChanged += ReadingOrderPage_IsVisibleChanged;
        }

        public System.Windows.Controls.ContextMenu GetContextMenu()
        {
            // The menu's Tag is set to the DataSource so its commands can reach it; if the
            // resource is missing, null is returned unchanged.
            ContextMenu ctx = (ContextMenu)Resources["ContextMenu"];
            if (ctx != null)
            {
                ctx.Tag = DataSource;
            }
            return ctx;
        }

        private void ReadingOrderPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the page's visibility onto the data source on every change.
            DataSource.IsVisible = (bool)e.NewValue;
        }

        private void TreeNodeExpander_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton tog = e.OriginalSource as ToggleButton;
            Index.IndexEntryTreeNodeViewModel vm = tog.DataContext as Index.IndexEntryTreeNodeViewModel;
            // Expansion is toggled on the underlying model, then UpdateVisibility recomputes which
            // rows the tree shows.
            vm.Source.IsExpanded = !vm.Source.IsExpanded;
            ViewModel.UpdateVisibility();
        }

        /// <summary>
        /// Resolves the entry behind a mouse event by climbing to a FrameworkElement and unwrapping
        /// a tree node view model to its Source; any other context yields null.
        /// </summary>
        private ReadingOrderEntryModel GetModelFromEvent(object originalSource)
        {
            if (originalSource is DependencyObject)
            {
                FrameworkElement source = ((DependencyObject)originalSource).GetVisualAncestor<FrameworkElement>();
                if (source != null)
                {
                    if (source.DataContext is Index.IndexEntryTreeNodeViewModel)
                    {
                        return (ReadingOrderEntryModel)((Index.IndexEntryTreeNodeViewModel)source.DataContext).Source;
                    }
                    else if (source.DataContext is ReadingOrderEntryModel)
                    {
                        return ((ReadingOrderEntryModel)source.DataContext);
                    }
                }
            }
            return null;
        }

        private void TreeView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && IsDragPending)
            {
                StopRenameTimer();

                Point mousePointerDownAtDropTarget = e.GetPosition(this);
                // A drag counts once either axis reaches the system minimum; if that minimum were
                // 4, a move of 4 px right with no vertical change would already qualify.
                bool parentDropIndicatorMoved = (Math.Abs(mousePointerDownAtDropTarget.X - mouseDownPoint.X) >= SystemParameters.MinimumHorizontalDragDistance)
                    || (Math.Abs(mousePointerDownAtDropTarget.Y - mouseDownPoint.Y) >= SystemParameters.MinimumVerticalDragDistance);

                // Dragging needs a press that landed on an entry, and it is blocked while an
                // inline edit is active.
                if ((previewMouseDownItem != null) && parentDropIndicatorMoved && !IsEditing)
                {
                    // Both flags are cleared before the drag so the mouse-up that ends it does not
                    // start a rename or change the selection.
                    IsDragPending = false;
                    PreviewMouseDownSelectedItem = null;
                    BeginDrag(e);
                    // BeginDrag returns only after the drop finishes, so this removes any drop
                    // preview left by the drag.
                    ViewModel.ClearPreviewDrop();
                    e.Handled = true;
                }
            }
            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// The scroller is looked up by name in the tree's template on every access.
        /// </summary>
        public ScrollViewer TreeViewScroller => (ScrollViewer)TreeView.Template.FindName("Scroller", TreeView);

        /// <summary>
        /// For some reason this is MASSIVELY incorrect when the DPI is not 100%.
        /// Apparently the point returned is actually in ReflectedScreen space when using
        /// DPI other than 100%.
        /// This fixes it and gets the proper point in DisplayWindow space.
        /// </summary>
        public static Point CorrectGetPosition(System.Windows.Media.Visual relativeTo)
        {
            // Get the cursor position in screen pixels
            var cursorPos = Win32Methods.GetCursorPos();

            // Map from screen pixels to logical units
            return relativeTo.PointFromScreen(new Point(cursorPos.X, cursorPos.Y));
        }

        /// <summary>
        /// Hot zones are the top and bottom 10% of the tree's height: for a 400 px tree that is 40
        /// px, so Y at or below 40 is Above and Y at or above 360 is Below. In a zone the step is
        /// 10 only when more than AutoScrollInterval has passed since the last step; otherwise it
        /// is 0 but the zone is still reported.
        /// </summary>
        private AutoScrollLocation GetAutoScrollInterval(ref double interval)
        {
            Point p = CorrectGetPosition(TreeView);
            double hitSensitivity = TreeView.ActualHeight / 100 * 10;
            interval = 0;
            if (p.Y <= hitSensitivity)
            {
                if (Environment.TickCount64 - AutoScrollTimeElapsed > AutoScrollInterval)
                {
                    AutoScrollTimeElapsed = Environment.TickCount64;
                    interval = 10;
                }
                return AutoScrollLocation.Above;
            }
            else if (p.Y >= TreeView.ActualHeight - hitSensitivity)
            {
                if (Environment.TickCount64 - AutoScrollTimeElapsed > AutoScrollInterval)
                {
                    AutoScrollTimeElapsed = Environment.TickCount64;
                    interval = 10;
                }
                return AutoScrollLocation.Below;
            }
            return AutoScrollLocation.None;
        }

        /// <summary>
        /// A zero step leaves the offset unchanged, so ticks inside the throttle window do nothing.
        /// </summary>
        private void CheckForAutoScroll()
        {
            double interval = 0;
            AutoScrollLocation location = GetAutoScrollInterval(ref interval);
            if (location == AutoScrollLocation.None)
            {
                return;
            }
            else if (location == AutoScrollLocation.Above)
            {
                TreeViewScroller.ScrollToVerticalOffset(TreeViewScroller.VerticalOffset - interval);
            }
            else if (location == AutoScrollLocation.Below)
            {
                TreeViewScroller.ScrollToVerticalOffset(TreeViewScroller.VerticalOffset + interval);
            }
        }

        private void BeginDrag(MouseEventArgs e)
        {
            if (InDrag)
            {
                return;
            }
            InDrag = true;

            // The page captures the mouse for the whole drag and releases it once DoDragDrop
            // returns.
            this.CaptureMouse();
            DispatcherTimer autoScrollTimer = new DispatcherTimer();
            autoScrollTimer.Interval = TimeSpan.FromMilliseconds(16);
            // The timer is started before the blocking DoDragDrop and stopped after it returns, so
            // auto-scroll is limited to the drag.
            autoScrollTimer.Tick += (object sender, EventArgs args) =>
            {
                CheckForAutoScroll();
            };
            autoScrollTimer.Start();

            // The hook lives only for the drag; the using block disposes it when DoDragDrop
            // returns.
            using (MouseHook hook = new MouseHook())
            {
                hook.MouseWheelHookEvent += delegate (object sender, MouseWheelHookEventArgs args)
                {
                    // Positive wheel delta scrolls up by 3 units; zero or negative scrolls down by
                    // 3.
                    if (args.Delta > 0)
                    {
                        TreeViewScroller.ScrollToVerticalOffset(TreeViewScroller.VerticalOffset - 3);
                    }
                    else
                    {
                        TreeViewScroller.ScrollToVerticalOffset(TreeViewScroller.VerticalOffset + 3);
                    }
                };

                // The current selection is the drag payload, and the allowed effects are Move and
                // Link.
                System.Windows.DragDrop.DoDragDrop(TreeView, TreeView.SelectedItems, DragDropEffects.Move | DragDropEffects.Link);
            }

            autoScrollTimer.Stop();
            autoScrollTimer = null;

            this.ReleaseMouseCapture();
            InDrag = false;
        }


        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            // Holding Shift shows a link; otherwise the drag shows a move.
            if (e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey))
            {
                e.Effects = DragDropEffects.Link;
            }
            else
            {
                e.Effects = DragDropEffects.Move;
            }
            e.Handled = true;
        }

        /// <summary>
        /// A drop on a node or entry targets that entry, and a drop on the page's empty area passes
        /// null; Shift makes it a link drop.
        /// </summary>
        private void TreeView_Drop(object sender, DragEventArgs e)
        {
            if (e.OriginalSource is DependencyObject)
            {
                FrameworkElement source = ((DependencyObject)e.OriginalSource).GetVisualAncestor<FrameworkElement>();
                if (source != null)
                {
                    if (source.DataContext is Index.IndexEntryTreeNodeViewModel)
                    {
                        ViewModel.Drop((ReadingOrderEntryModel)((Index.IndexEntryTreeNodeViewModel)source.DataContext).Source, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                    }
                    else if (source.DataContext is ReadingOrderEntryModel)
                    {
                        ViewModel.Drop(((ReadingOrderEntryModel)source.DataContext), e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                    }
                    else if (source.DataContext is ReadingOrderPageViewModel)
                    {
                        ViewModel.Drop(null, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
                    }
                }
            }
            // The preview and the selection are cleared after every drop, whatever the target.
            ViewModel.ClearPreviewDrop();
            TreeView.SelectedItems.Clear();
        }

        public ReadingOrderEntryModel PreviewMouseDownSelectedItem
        {
            get
            {
                return this.previewMouseDownSelectedItem;
            }
            set
            {
                this.previewMouseDownSelectedItem = value;
                OnPropertyChanged("PreviewMouseDownSelectedItem");
            }
        }

        public ReadingOrderEntryModel PreviewMouseDownItem
        {
            get
            {
                return this.previewMouseDownItem;
            }
            set
            {
                this.previewMouseDownItem = value;
                OnPropertyChanged("PreviewMouseDownItem");
            }
        }

        /// <summary>
        /// Set on each plain left press; cleared when a drag starts or the rename timer fires.
        /// </summary>
        public bool IsDragPending { get; set; }

        public bool IsEditing
        {
            get
            {
                return this.isEditing;
            }
            set
            {
                // Leaving edit mode clears the remembered selected item so the next release does
                // not re-enter editing.
                this.isEditing = value;
                if (!isEditing)
                {
                    this.PreviewMouseDownSelectedItem = null;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        
        private void TreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any new press cancels a pending rename, so the second click of a double-click stops
            // the first click's timer.
            StopRenameTimer();

            if (!IsEditing)
            {
                // A double-click acts on the entry recorded by the first click's press, and
                // presses inside a button are skipped.
                if (e.ClickCount == 2)
                {
                    PreviewMouseDownSelectedItem = null;
                    if (!(e.OriginalSource is DependencyObject) || ((DependencyObject)e.OriginalSource).GetVisualAncestor<ButtonBase>() == null)
                    {
                        ViewModel.DoubleClick(previewMouseDownItem);
                    }
                    e.Handled = true;
                    return;
                }

                // A single press only prepares a possible drag; selection and editing are decided
                // on release.
                InitDrag(e.OriginalSource as DependencyObject, e);
            }
        }

        private void treeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing on an already-selected entry starts the rename timer on the editor under
            // the pointer, then edits directly when one item is selected or narrows a
            // multi-selection to that item.
            if (PreviewMouseDownSelectedItem != null && !IsEditing)
            {
                StartRenameTimer((e.OriginalSource as DependencyObject).GetVisualAncestor<InlineTextEditor>());
                if (ViewModel.GetSelection().Count() == 1)
                {
                    ViewModel.BeginEdit(previewMouseDownSelectedItem);
                }
                else
                {
                    TreeView.SelectedItem = ViewModel.GetContainerForModel(previewMouseDownSelectedItem);
                }
                e.Handled = true;

                return;
            }

            // A release on empty space, not over a button, clears the selection.
            if (previewMouseDownItem == null && !ButtonPressed)
            {
                TreeView.SelectedItem = null;
            }
        }

        # region Left Down things

        /// <summary>
        /// Records the press for drag detection and classifies it: a press inside a button clears
        /// both recorded items and sets ButtonPressed.
        /// </summary>
        private void InitDrag(DependencyObject originalSource, MouseButtonEventArgs e)
        {
            IsDragPending = true;
            mouseDownPoint = e.GetPosition(this);
            ButtonPressed = false;
            if (originalSource.GetVisualOrLogicalParent().FindVisualAncestorOfType<ButtonBase>() != null)
            {
                PreviewMouseDownSelectedItem = null;
                PreviewMouseDownItem = null;
                ButtonPressed = true;
                return;
            }

            var Selection = ViewModel.GetSelection();
            // The field is assigned directly, so no PropertyChanged is raised for
            // PreviewMouseDownItem here.
            previewMouseDownItem = GetModelFromEvent(e.OriginalSource);
           
            // Marking a press on a selected entry as handled stops the tree's own press handling,
            // so a multi-selection survives to be dragged or edited.
            if (Selection.Contains(previewMouseDownItem))
            {
                PreviewMouseDownSelectedItem = previewMouseDownItem;
                e.Handled = true;
                return;
            }

            PreviewMouseDownSelectedItem = null;
        }

        private void StartRenameTimer(InlineTextEditor ite)
        {
            // Only one rename can be pending; its delay is the system double-click time, so a
            // second click within it cancels the rename through StopRenameTimer.
            if (ite != null && renameTimer == null)
            {
                int dClickTime = Win32Methods.GetDoubleClickTime();
                renameTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(dClickTime),
                                                  DispatcherPriority.Input,
                                                  new EventHandler((a,b)=>
                                                  {
                                                      renameTimer.Stop();
                                                      // Once the editor opens, the press no longer counts
                                                      // as a pending drag.
                                                      IsDragPending = false;
                                                      if (ite != null)
                                                      {
                                                          ite.IsEditing = true;
                                                      }
                                                  }),
                                                  Dispatcher);
                renameTimer.Start();
            }
        }

        private void StopRenameTimer()
        {
            if (renameTimer != null)
            {
                renameTimer.Stop();
                renameTimer = null;
            }
        }

        # endregion Left Down things


        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.OriginalSource is DependencyObject)
            {
                FrameworkElement source = ((DependencyObject)e.OriginalSource).GetVisualAncestor<FrameworkElement>();
                if (source != null)
                {
                    if (source.DataContext is Index.IndexEntryTreeNodeViewModel)
                    {
                        ViewModel.PreviewDrop((Index.IndexEntryTreeNodeViewModel)source.DataContext);
                    }
                    else if (source.DataContext is ReadingOrderEntryModel)
                    {
                        ViewModel.PreviewDrop((ReadingOrderEntryModel)source.DataContext);
                    }
                    else if (source.DataContext is ReadingOrderPageViewModel)
                    {
                        // On the page's empty area, a point less than 10 px below the element's
                        // top previews a drop at the head; for example Y = 6 passes true and Y =
                        // 20 passes false.
                        if (e.GetPosition(source).Y < 10)
                        {
                            ViewModel.PreviewDrop((ReadingOrderPageViewModel)source.DataContext, true);
                        }
                        else
                        {
                            ViewModel.PreviewDrop((ReadingOrderPageViewModel)source.DataContext, false);
                        }
                    }
                    else
                    {
                        ViewModel.ClearPreviewDrop();
                    }
                }
                else
                {
                    ViewModel.ClearPreviewDrop();
                }
            }
        }

        private void TreeView_DragLeave(object sender, DragEventArgs e)
        {
            
        }

        private void TreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.SelectionChanged();
        }

        /// <summary>
        /// Reads the same DataContext that the constructor set to ViewModel, cast to
        /// ReadingOrderPageDataSource.
        /// </summary>
        private ReadingOrderPageDataSource DataSource => (ReadingOrderPageDataSource)DataContext;

        private void Border_Drop(object sender, DragEventArgs e)
        {
            // A drop on the border outside any entry always targets null, with Shift as the link
            // flag.
            ViewModel.Drop(null, e.KeyStates.HasFlag(DragDropKeyStates.ShiftKey));
        }
    }
}
