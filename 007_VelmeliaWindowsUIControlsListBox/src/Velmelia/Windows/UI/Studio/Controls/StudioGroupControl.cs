/*
 * A Grid lays out a StudioGroup's children in one row of columns, or one column of rows when the
 * group is a vertical StudioShelf. On any Children change, Rebuild releases the old child controls
 * and lays out new cells in the order child, 4-pixel splitter, child, and so on. Children
 * therefore sit in even cells and splitters in odd ones. When a splitter drag ends, the grid's
 * lengths are copied back into each child's DockedWidth or DockedHeight. Release must be called to
 * unsubscribe from the group.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// Shows the children of a shelf, dock root or site in a row (horizontal) or a column
    /// (vertical), each at its docked length, with a splitter between two.
    /// </summary>
    public class StudioGroupControl : Grid
    {
        public StudioGroupControl(StudioGroup group)
        {
            Group = group;
            group.Children.CollectionChanged += Children_CollectionChanged;
            Rebuild();
        }

        public StudioGroup Group { get; private set; }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        internal void Release()
        {
            Group.Children.CollectionChanged -= Children_CollectionChanged;
            Clear();
        }

        private void Clear()
        {
            foreach (UIElement element in Children)
            {
                StudioControlFactory.Release(element);
            }
            Children.Clear();
        }

        private void Rebuild()
        {
            Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            // Only a shelf with vertical orientation stacks its children as rows; every other
            // group is laid out horizontally.
            bool horizontal = !(Group is StudioShelf shelf) || shelf.Orientation == Orientation.Horizontal;
            int index = 0;
            foreach (StudioObject child in Group.Children)
            {
                // Every child but the first is preceded by a splitter. Three children give five
                // cells: child 0, splitter 1, child 2, splitter 3, child 4.
                if (index > 0)
                {
                    GridSplitter splitter = new GridSplitter
                    {
                        ResizeBehavior = GridResizeBehavior.PreviousAndNext,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        VerticalAlignment = VerticalAlignment.Stretch
                    };
                    splitter.DragCompleted += Splitter_DragCompleted;
                    // ResizeBehavior PreviousAndNext makes the splitter resize exactly the two
                    // child cells beside it.
                    AddCell(splitter, horizontal, new GridLength(4));
                    index++;
                }
                // The docked length along the group's direction sets the cell's length; the cross
                // direction fills the grid.
                GridLength length = (horizontal ? child.DockedWidth : child.DockedHeight).ToGridLength();
                AddCell(StudioControlFactory.CreateControl(child), horizontal, length);
                index++;
            }
        }

        /// <summary>
        /// Keeps the lengths the user gave by dragging a splitter in the children, so that the
        /// window profile records them.
        /// </summary>
        private void Splitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            // Rebuild fills only one kind of definition, so the presence of columns tells the
            // direction. With no columns, rows are assumed.
            bool horizontal = ColumnDefinitions.Count > 0;
            int cell = 0;
            foreach (StudioObject child in Group.Children)
            {
                // The cell index matches the child because Rebuild runs on every Children change.
                // Child n is in cell 2n.
                GridLength length = horizontal ? ColumnDefinitions[cell].Width : RowDefinitions[cell].Height;
                SplitterLength splitterLength = horizontal ? child.DockedWidth : child.DockedHeight;
                // Star and pixel lengths are kept in the same unit. For example, columns of 200px
                // and 1* give Pixel 200 and Star 1, while an Auto length leaves the child's length
                // as it was.
                if (length.IsStar)
                {
                    splitterLength = new SplitterLength(length.Value, SplitterUnitType.Star);
                }
                else if (length.IsAbsolute)
                {
                    splitterLength = new SplitterLength(length.Value, SplitterUnitType.Pixel);
                }
                if (horizontal)
                {
                    child.DockedWidth = splitterLength;
                }
                else
                {
                    child.DockedHeight = splitterLength;
                }
                // Each child's cell is followed by a splitter's.
                cell += 2;
            }
        }

        /// <summary>
        /// Each call appends one definition and places the element in it, so cells follow the order
        /// of the calls.
        /// </summary>
        private void AddCell(UIElement element, bool horizontal, GridLength length)
        {
            if (horizontal)
            {
                ColumnDefinitions.Add(new ColumnDefinition { Width = length });
                SetColumn(element, ColumnDefinitions.Count - 1);
            }
            else
            {
                RowDefinitions.Add(new RowDefinition { Height = length });
                SetRow(element, RowDefinitions.Count - 1);
            }
            Children.Add(element);
        }
    }
}
