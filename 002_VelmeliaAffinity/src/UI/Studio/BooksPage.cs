/*
 * Shows a list of book chapters and keeps the list's selection in step with
 * BooksDataSource.SelectedChapters in both directions, using InSelect so each side's update is not
 * sent back. A press on a chapter that is already selected waits until mouse up to change the
 * selection, so a multi-item selection survives long enough to be dragged. Moving past the system
 * drag distance starts a move drag of the selected chapters, while a 16 ms timer scrolls the list
 * when the cursor is near its top or bottom edge. Drag enter and leave highlight the chapter under
 * the cursor. A drop sends either files or the dragged chapters to the data source, and a right
 * click opens a menu bound to that data source.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.UI.Studio
{
    using Velmelia.Windows.DragDrop.Utilities;
    using Velmelia.Windows.UI;

    public partial class BooksPage : System.Windows.Controls.Border, Velmelia.Windows.UI.Studio.Controls.IStudioContextMenu
    {
        /// <summary>
        /// Milliseconds between auto-scroll steps. It is compared against Environment.TickCount64,
        /// so with the 16 ms drag timer the list moves at most one 10-unit step per 100 ms.
        /// </summary>
        private static readonly long AutoScrollInterval = 100;

        /// <summary>
        /// Which edge band the cursor is in during a drag; None means no scrolling.
        /// </summary>
        private enum AutoScrollLocation
        {
            Above,
            Below,
            None
        }

        /// <summary>
        /// True while the page copies the data source's selection into listView, so
        /// listView_SelectionChanged does not write that half-built selection back.
        /// </summary>
        private bool InSelect;
        /// <summary>
        /// Tick count of the last scroll step. It is shared by both edges, so moving from one edge
        /// to the other does not reset the pace.
        /// </summary>
        private long AutoScrollTimeElapsed;
        /// <summary>
        /// Makes BeginDrag do nothing while a drag started by this page is still running.
        /// </summary>
        private bool InDrag = false;
        /// <summary>
        /// Chapter under the pointer at the last left-button press, or null if the press was
        /// outside any item. MouseMove starts a drag only when this is set.
        /// </summary>
        private Velmelia.Interop.Persona.Data.BookChapterEntry previewMouseDownItem;
        private Velmelia.Interop.Persona.Data.BookChapterEntry highlightedItem;
        /// <summary>
        /// Set when the press landed on a chapter that was already selected, so the selection
        /// change waits for mouse up. It is cleared when a drag starts, so the release after a drag
        /// leaves the selection alone.
        /// </summary>
        private Velmelia.Interop.Persona.Data.BookChapterEntry previewMouseDownSelectedItem;
        /// <summary>
        /// Stored in this page's coordinates; MouseMove measures the drag distance from here.
        /// </summary>
        private Point mouseDownPoint = new Point();
        /// <summary>
        /// Updated only when the press lands on an item that is already selected.
        /// </summary>
        private bool isModClick = false;

        public BooksPage()
        {
            this.InitializeComponent();
            // DataSource casts DataContext, so it becomes null if DataContext is replaced with any
            // other type.
            DataContext = new BooksDataSource(Application.Current);
            DataSource.PropertyChanged += DataSource_PropertyChanged;

            // Forwards visibility so the data source knows whether the page is on screen.
            IsVisibleChanged += BooksPage_IsVisibleChanged;
        }

        private BooksDataSource DataSource
        {
            get { return DataContext as BooksDataSource; }
        }

        /// <summary>
        /// Rebuilds the list's selection by clearing it and adding each entry. Each Add raises
        /// SelectionChanged, and InSelect stops those partial selections from being pushed back to
        /// the data source.
        /// </summary>
        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedChapters")
            {
                InSelect = true;
                List<Velmelia.Interop.Persona.Data.BookChapterEntry> selection = DataSource.SelectedChapters;
                listView.SelectedItems.Clear();
                foreach (Velmelia.Interop.Persona.Data.BookChapterEntry entry in selection)
                {
                    listView.SelectedItems.Add(entry);
                }
                InSelect = false;
            }
        }

        private void BooksPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DataSource.IsVisible = (bool)e.NewValue;
        }

        private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (InSelect)
            {
                return;
            }
            // Copies the list's selection into a new list of chapters, skipping any item that is
            // not a BookChapterEntry, and assigns it to the data source. Selecting three chapters
            // hands over a list of three.
            List<Velmelia.Interop.Persona.Data.BookChapterEntry> entries = new List<BookChapterEntry>(listView.SelectedItems.Count);
            foreach (object chapter in listView.SelectedItems)
            {
                Velmelia.Interop.Persona.Data.BookChapterEntry chapterEntry = chapter as Velmelia.Interop.Persona.Data.BookChapterEntry;
                if (chapterEntry != null)
                {
                    entries.Add(chapterEntry);
                }
            }

            (DataContext as BooksDataSource).SelectedChapters = entries;
        }

        public ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }

        /// <summary>
        /// Walks up from the element that was hit to its ListBoxItem. Returns null when the hit is
        /// outside any item or when the item's data is not a chapter.
        /// </summary>
        private Velmelia.Interop.Persona.Data.BookChapterEntry GetEntryFromEvent(object originalSource)
        {
            ListBoxItem item = (originalSource as DependencyObject).GetVisualAncestor<ListBoxItem>();
            if (item != null)
            {
                Velmelia.Interop.Persona.Data.BookChapterEntry entry = item.DataContext as Velmelia.Interop.Persona.Data.BookChapterEntry;
                if (entry != null)
                {
                    return entry;
                }
            }
            return null;
        }

        private void listView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Recorded before any early return, so the drag distance is measured from every press,
            // double clicks included.
            mouseDownPoint = e.GetPosition(this);
            IList<Velmelia.Interop.Persona.Data.BookChapterEntry> selection = DataSource.SelectedChapters;
            previewMouseDownItem = GetEntryFromEvent(e.OriginalSource);

            // Ignore double-click events because drag can't happen in this case, and it
            // messes up the double-click behaviour
            if (e.ClickCount == 2)
            {
                return;
            }

            // Clicks on a button inside an item are left to the button and don't change the selection
            if (System.Windows.Input.Mouse.DirectlyOver is UIElement element && element.GetVisualAncestor<Button>() != null)
            {
                return;
            }

            if (selection.Contains(previewMouseDownItem))
            {
                // Already selected, so wait for button up before changing the selection
                previewMouseDownSelectedItem = previewMouseDownItem;
                // Mod+click with an already selected item keeps the rest of the selection on mouse up
                isModClick = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)
                    || Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)
                    || Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);

                // Marking the event handled stops the list from collapsing a multi-selection on
                // press, before a possible drag.
                e.Handled = true;
            }
            else
            {
                // No preview selection, so assume mods are flowing as normal
                previewMouseDownSelectedItem = null;
            }
        }

        /// <summary>
        /// Completes a deferred click, or handles a release outside any item. Example: three
        /// chapters are selected and one is clicked without modifiers and without a drag; the
        /// selection is cleared and SelectedItem is set to that chapter, leaving one. With a
        /// modifier held, nothing changes. A release over empty space with no deferred item clears
        /// the selection (unless isModClick) and sets SelectedItem to null.
        /// </summary>
        private void listView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (previewMouseDownSelectedItem != null || GetEntryFromEvent(e.OriginalSource) == null)
            {
                // Preview mouse down was selected, but this is a mouse-up that didn't drag so deselect everything else
                // and only select the one clicked on, except if the user is deliberately selecting multiple items.
                if (!(isModClick))
                {
                    // Not mod click so deselect everything
                    listView.SelectedItems.Clear();
                }

                // Select the one that was clicked on and prevent it from being lost when mouse up was somewhere unselected that isn't a drag
                // A mod click leaves it selected as it is, as setting SelectedItem would deselect the rest
                if (!isModClick || previewMouseDownSelectedItem == null)
                {
                    listView.SelectedItem = previewMouseDownSelectedItem;
                }
            }

            // Reset so the next press starts fresh.
            previewMouseDownSelectedItem = null;
            previewMouseDownItem = null;
        }

        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point position = e.GetPosition(this);
                // Movement on either axis of at least the system minimum drag distance counts as a
                // drag.
                bool hasDragged = (Math.Abs(position.X - mouseDownPoint.X) >= SystemParameters.MinimumHorizontalDragDistance ||
                                   Math.Abs(position.Y - mouseDownPoint.Y) >= SystemParameters.MinimumVerticalDragDistance);
                if (previewMouseDownItem != null && hasDragged)
                {
                    // Dropping the deferred item means the mouse up after the drag will not reduce
                    // the selection to one chapter.
                    previewMouseDownSelectedItem = null;
                    BeginDrag(e);
                }
            }
        }

        /// <summary>
        /// Reads the cursor through Win32 and converts it into the visual's coordinates, for use
        /// during a drag. If the visual has no presentation source it returns (0,0), which
        /// GetAutoScrollInterval treats as inside the top band.
        /// </summary>
        public static Point CorrectGetPosition(Visual relativeTo)
        {
            Point w32Mouse = Velmelia.Windows.Win32Methods.GetCursorPos();
            PresentationSource source = PresentationSource.FromVisual(relativeTo);
            if (source != null)
            {
                return relativeTo.PointFromScreen(new Point(w32Mouse.X, w32Mouse.Y));
            }
            return new Point(0, 0);
        }

        /// <summary>
        /// The band is 10% of the list height. With a height of 400 the threshold is 40: y ≤ 40 is
        /// Above and y ≥ 360 is Below. interval becomes 10 only when more than AutoScrollInterval
        /// ms have passed since the last step. Otherwise the edge is still returned with interval
        /// 0, so the caller scrolls by nothing.
        /// </summary>
        private AutoScrollLocation GetAutoScrollInterval(ref double interval)
        {
            Point position = CorrectGetPosition(listView);
            double scrollThreshold = listView.ActualHeight / 100.0 * 10.0;
            interval = 0;
            if (position.Y <= scrollThreshold)
            {
                if (Environment.TickCount64 - AutoScrollTimeElapsed > AutoScrollInterval)
                {
                    AutoScrollTimeElapsed = Environment.TickCount64;
                    interval = 10;
                }
                return AutoScrollLocation.Above;
            }
            else if (position.Y >= listView.ActualHeight - scrollThreshold)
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
        /// Looks up the template part named Scroller on each access, so the ListView's template
        /// must contain a ScrollViewer with that name.
        /// </summary>
        public ScrollViewer ListViewScroller
        {
            get
            {
                return (ScrollViewer)this.listView.Template.FindName("Scroller", this.listView);
            }
        }

        /// <summary>
        /// Runs on every tick of the drag timer and moves the vertical offset by the interval from
        /// GetAutoScrollInterval.
        /// </summary>
        private void CheckForAutoScroll()
        {
            double interval = 0;
            AutoScrollLocation scrollType = GetAutoScrollInterval(ref interval);
            if (scrollType == AutoScrollLocation.None)
            {
                return;
            }

            if (scrollType == AutoScrollLocation.Above)
            {
                ListViewScroller.ScrollToVerticalOffset(ListViewScroller.VerticalOffset - interval);
            }
            else if (scrollType == AutoScrollLocation.Below)
            {
                ListViewScroller.ScrollToVerticalOffset(ListViewScroller.VerticalOffset + interval);
            }
        }

        /// <summary>
        /// Captures the mouse and starts the scroll timer, then DoDragDrop blocks until the drop or
        /// cancel. The timer ticks on the dispatcher during that drag loop. Afterwards the timer is
        /// stopped, capture is released and InDrag is reset. The drag carries the data source's
        /// SelectedChapters list with the Move effect.
        /// </summary>
        private void BeginDrag(MouseEventArgs e)
        {
            if (InDrag)
                return;
            InDrag = true;

            this.CaptureMouse();

            DispatcherTimer scrollTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(16)
            };
            scrollTimer.Tick += delegate (object sender, EventArgs args) { CheckForAutoScroll(); };
            scrollTimer.Start();

            System.Windows.DragDrop.DoDragDrop(this, DataSource.SelectedChapters, DragDropEffects.Move);

            scrollTimer.Stop();
            scrollTimer = null;

            this.ReleaseMouseCapture();
            InDrag = false;
        }

        private void listView_DragOver(object sender, DragEventArgs e)
        {
            // The highlighting is done in DragEnter
        }

        /// <summary>
        /// Uses the DataContext of the nearest FrameworkElement ancestor. A chapter becomes the
        /// highlighted target; anything else clears the highlight.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            FrameworkElement elem = null;
            if (e.OriginalSource is DependencyObject originalSourceDependencyObject)
            {
                elem = originalSourceDependencyObject.GetVisualAncestor<FrameworkElement>();
            }

            if (elem != null)
            {
                Velmelia.Interop.Persona.Data.BookChapterEntry entry = elem.DataContext as Velmelia.Interop.Persona.Data.BookChapterEntry;
                if (entry != null)
                {
                    PreviewDrop(entry);
                }
                else
                {
                    ClearPreviewDrop();
                }
            }
        }

        private void listView_DragLeave(object sender, DragEventArgs e)
        {
            ClearPreviewDrop();
        }

        /// <summary>
        /// The target is the chapter under the drop point, or null outside any item. For dropped
        /// files, Handled takes DropFiles' result. Any other drop goes to DataSource.Drop, but only
        /// when at least one chapter is selected.
        /// </summary>
        private void listView_Drop(object sender, DragEventArgs e)
        {
            Velmelia.Interop.Persona.Data.BookChapterEntry entry = GetEntryFromEvent(e.OriginalSource);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                List<string> files = new List<string>();
                string[] filenames = (String[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string filename in filenames)
                {
                    files.Add(filename);
                }
                e.Handled = DataSource.DropFiles(entry, files);
            }
            else
            {
                if (DataSource.SelectedChapters.Count == 0)
                {
                    return;
                }
                DataSource.Drop(entry);
            }

            ClearPreviewDrop();
        }

        /// <summary>
        /// Only one chapter is highlighted at a time, because the previous highlight is cleared
        /// first. entry must not be null.
        /// </summary>
        internal void PreviewDrop(Velmelia.Interop.Persona.Data.BookChapterEntry entry)
        {
            ClearPreviewDrop();
            highlightedItem = entry;
            highlightedItem.IsHighlighted = true;
        }

        internal void ClearPreviewDrop()
        {
            if (highlightedItem != null)
            {
                highlightedItem.IsHighlighted = false;
                highlightedItem = null;
            }
        }

        /// <summary>
        /// A drop on the surrounding grid hands files to the data source with no target chapter;
        /// other data is ignored here.
        /// </summary>
        private void Grid_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                List<string> files = new List<string>();
                string[] filenames = (String[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string filename in filenames)
                {
                    files.Add(filename);
                }
                e.Handled = DataSource.DropFiles(null, files);
            }
        }

        /// <summary>
        /// No menu opens when nothing is selected. The menu's DataContext is set on each open so
        /// its bindings reach the data source.
        /// </summary>
        private void listView_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            ContextMenu menu = (ContextMenu)Resources["RightClickMenu"];
            menu.DataContext = DataSource;
            menu.IsOpen = true;
            // The chapters' menu is open, so the studio does not open the book's menu as well.
            e.Handled = true;
        }
    }
}
