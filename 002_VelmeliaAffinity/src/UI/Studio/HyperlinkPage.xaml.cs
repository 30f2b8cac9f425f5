/*
 * Code-behind for a hyperlink list page that keeps a ListView's selection and the
 * HyperlinkDataSource's SelectedHyperlinks in step in both directions. It also passes visibility,
 * row double-clicks and column-header sort requests on to the data source, and hands out its
 * context menu tagged with that data source. The InSelect flag breaks the feedback loop: while the
 * data source pushes a selection into the list, the SelectionChanged events this raises are
 * ignored instead of being written back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class HyperlinkPage : Border, IStudioContextMenu
    {
        public HyperlinkPage()
        {
            InitializeComponent();

            DataContext = new HyperlinkDataSource(Application.Current);

            DataSource.PropertyChanged += DataSource_PropertyChanged;

            IsVisibleChanged += HyperlinkPage_IsVisibleChanged;
        }

        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only selection changes are mirrored, and other property changes are ignored.
            if (e.PropertyName == nameof(HyperlinkDataSource.SelectedHyperlinks))
            {
                // Set before Clear so each SelectionChanged raised by Clear and by every Add
                // returns early. Without it, the Clear would write an empty list back to the data
                // source halfway through the copy.
                InSelect = true;

                var selectedHyperlinks = DataSource.SelectedHyperlinks;

                listView.SelectedItems.Clear();

                foreach (HyperlinkEntry hyperlink in selectedHyperlinks)
                {
                    listView.SelectedItems.Add(hyperlink);
                }

                InSelect = false;
            }
        }

        public ContextMenu GetContextMenu()
        {
            var contextMenu = ContextMenu;
            // The menu's Tag gives its commands access to the data source behind this page.
            contextMenu.Tag = DataSource;
            return contextMenu;
        }

        private bool InSelect;

        private void HyperlinkPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue is the boxed new IsVisible value, so the data source follows the page's
            // visibility.
            DataSource.IsVisible = (bool)e.NewValue;
        }

        private HyperlinkDataSource DataSource => (HyperlinkDataSource)DataContext;

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (InSelect)
            {
                return;
            }

            // Sized to the current selection, and any selected item that is not a HyperlinkEntry
            // is skipped rather than copied.
            List<HyperlinkEntry> selectedHyperlinks = new List<HyperlinkEntry>(listView.SelectedItems.Count);

            foreach (object o in listView.SelectedItems)
            {
                if (o is HyperlinkEntry hyperlink)
                {
                    selectedHyperlinks.Add(hyperlink);
                }
            }

            ((HyperlinkDataSource)DataContext).SelectedHyperlinks = selectedHyperlinks;
        }

        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // The row template's Border carries the row's HyperlinkEntry as its DataContext.
                HyperlinkEntry hyperlink = ((Border)sender).DataContext as HyperlinkEntry;

                hyperlink.EditHyperlinkProperties();
            }
        }

        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = sender as GridViewColumnHeader;

            // The header's Tag string is the sort key, so a header without a string Tag passes
            // null to Sort.
            DataSource.Sort(header.Tag as string);
        }
    }
}
