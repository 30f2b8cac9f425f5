/*
 * Shows the children of a StudioGroup as tabs and keeps the selection the same in both directions.
 * The constructor subscribes to the group's Children changes and builds the tabs. Any change
 * throws away every tab and builds them all again. Release unsubscribes and releases each tab's
 * content through StudioControlFactory, so it must be called before the control is dropped. While
 * Rebuild runs, m_updating keeps the selections made by clearing and adding tabs from reaching
 * Book.Select.
 */
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// Shows a book (or a document group) as tabs, one page in front: the selected page.
    /// </summary>
    public class BookControl : TabControl
    {
        /// <summary>
        /// True only during Rebuild, so OnSelectionChanged ignores the selections caused by
        /// clearing and refilling Items.
        /// </summary>
        private bool m_updating;

        public BookControl(StudioGroup book)
        {
            Book = book;
            book.Children.CollectionChanged += Children_CollectionChanged;
            Rebuild();
        }

        public StudioGroup Book { get; private set; }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        internal void Release()
        {
            Book.Children.CollectionChanged -= Children_CollectionChanged;
            Clear();
        }

        private void Clear()
        {
            foreach (TabItem item in Items)
            {
                StudioControlFactory.Release(item.Content);
            }
            Items.Clear();
        }

        private void Rebuild()
        {
            m_updating = true;
            // Old content controls are released before new ones are made, so a page's content can
            // be hosted by its new control.
            Clear();
            TabItem selected = null;
            foreach (StudioObject child in Book.Children)
            {
                // The header uses ShortTitle, then Title, then Id for a page, and ToString for any
                // other child.
                TabItem item = new TabItem
                {
                    Header = child is StudioPage page ? (object)(page.ShortTitle ?? page.Title ?? page.Id) : child.ToString(),
                    Content = StudioControlFactory.CreateControl(child),
                    Tag = child
                };
                // The tab shows and hides with its page, and is in front while its page is the
                // selected one (ShowInFront on the page brings the tab forward).
                item.SetBinding(VisibilityProperty, new Binding("IsVisible") { Source = child, Converter = new BooleanToVisibilityConverter() });
                item.SetBinding(TabItem.IsSelectedProperty, new Binding("IsSelected") { Source = child, Mode = BindingMode.TwoWay });
                item.MouseRightButtonUp += (sender, e) => StudioControlFactory.OpenPageMenu(item, child as StudioPage, e);
                Items.Add(item);
                // The last child that is both selected and visible wins: if children 1 and 3
                // qualify, tab 3 is chosen.
                if (child.IsSelected && child.IsVisible)
                {
                    selected = item;
                }
            }
            m_updating = false;
            // This runs after m_updating is reset, so the choice reaches Book.Select. With no
            // qualifying child it falls back to the first tab, even a hidden one, and to null when
            // there are no children.
            SelectedItem = selected ?? (Items.Count > 0 ? Items[0] : null);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Only tabs made by Rebuild carry a StudioObject in Tag.
            if (!m_updating && SelectedItem is TabItem item && item.Tag is StudioObject ob)
            {
                Book.Select(ob);
            }
        }
    }
}
