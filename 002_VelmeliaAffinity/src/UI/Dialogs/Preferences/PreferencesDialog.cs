/*
 * Builds the preferences window in code from one instance of each concrete PreferencesPage type in
 * that class's assembly. The page list on the left and the page host on the right share one order,
 * so a list index is also an index into the page list. The search box marks matching pages, and
 * choosing a list item shows its page on the right. Closing the window applies every page's
 * changes and shows one notice if any page asks for a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Services;
using StringResources = Velmelia.Affinity.Resources.StringTable;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// The preferences: the program's preferences pages, listed by name on the left under the
    /// search box, which highlights the pages whose words hold what is typed, and the chosen
    /// one on the right. Closing the dialog applies the changes of every page; when a page needs
    /// the program to restart for them, the user is told so.
    /// </summary>
    public class PreferencesDialog : AffinityDialog
    {
        /// <summary>
        /// Kept in the same order as the list items, so the list's SelectedIndex also indexes this
        /// list.
        /// </summary>
        private readonly List<PreferencesPage> m_pages;
        private readonly ListBox m_pageList;
        private readonly ContentControl m_pageHost;

        public PreferencesDialog(Type initialPage = null)
        {
            Title = StringResources.PreferencesDialog_Title;
            Width = 900;
            Height = 640;
            ResizeMode = ResizeMode.CanResize;

            m_pages = CreatePages();
            m_pageList = new ListBox { MinWidth = 180, Margin = new Thickness(8) };
            foreach (PreferencesPage page in m_pages)
            {
                // A null or empty PageName falls back to the type name. DataContext gives the item
                // style the page itself.
                ListBoxItem item = new ListBoxItem { Content = string.IsNullOrEmpty(page.PageName) ? page.GetType().Name : page.PageName, DataContext = page };
                item.SetResourceReference(StyleProperty, "PreferencesPageListItemStyle");
                m_pageList.Items.Add(item);
            }
            PrefSearchText search = new PrefSearchText { Margin = new Thickness(8, 8, 8, 0) };
            // Empty text clears every highlight. Otherwise, for example, typing "gr" marks each
            // page whose ContainsStartingWith("gr") is true.
            search.TextChanged += (sender, e) => m_pages.ForEach(page => page.IsHighlighted = search.Text.Length > 0 && page.ContainsStartingWith(search.Text));
            m_pageHost = new ContentControl { Margin = new Thickness(8) };
            // This only works because items were added in m_pages order. An index of -1 empties
            // the host.
            m_pageList.SelectionChanged += (sender, e) => m_pageHost.Content = m_pageList.SelectedIndex >= 0 ? m_pages[m_pageList.SelectedIndex] : null;

            // IsDefault makes Enter close the window, and closing is what applies the changes in
            // OnClosed.
            Button closeButton = new Button { Content = StringResources.PreferencesDialog_CloseButton, MinWidth = 80, Margin = new Thickness(8), HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true };
            closeButton.Click += (sender, e) => Close();

            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            DockPanel pageColumn = new DockPanel();
            // The search box is docked at the top, and the list, as the last child, fills the rest
            // of the column.
            DockPanel.SetDock(search, Dock.Top);
            pageColumn.Children.Add(search);
            pageColumn.Children.Add(m_pageList);
            grid.Children.Add(pageColumn);
            ScrollViewer pageScroller = new ScrollViewer { Content = m_pageHost, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Grid.SetColumn(pageScroller, 1);
            grid.Children.Add(pageScroller);
            Grid.SetRow(closeButton, 1);
            Grid.SetColumnSpan(closeButton, 2);
            grid.Children.Add(closeButton);
            Content = grid;

            // IsInstanceOfType also matches subclasses of initialPage, and the first such page in
            // the sorted order wins.
            int initialIndex = initialPage == null ? -1 : m_pages.FindIndex(page => initialPage.IsInstanceOfType(page));
            // This runs after the SelectionChanged handler is attached, so the chosen page is put
            // in the host at once. With no match, the first page is chosen; with no pages, the
            // index is -1.
            m_pageList.SelectedIndex = initialIndex >= 0 ? initialIndex : (m_pages.Count > 0 ? 0 : -1);
        }

        /// <summary>
        /// One of each preferences page of the program, in the order of their Index.
        /// </summary>
        private static List<PreferencesPage> CreatePages()
        {
            // Takes only non-abstract subclasses that have a public parameterless constructor,
            // since Activator.CreateInstance calls that constructor. Ties on Index are sorted by
            // name in the current culture.
            return typeof(PreferencesPage).Assembly.GetTypes()
                .Where(type => typeof(PreferencesPage).IsAssignableFrom(type) && type != typeof(PreferencesPage) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (PreferencesPage)Activator.CreateInstance(type))
                .OrderBy(page => page.Index)
                .ThenBy(page => page.PageName ?? page.GetType().Name, StringComparer.CurrentCulture)
                .ToList();
        }

        /// <summary>
        /// The changes of every page are applied as the dialog closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The compound |= still calls RequiresRestart on every page, so each page is applied
            // and asked, yet only one notice is shown.
            bool requiresRestart = false;
            foreach (PreferencesPage page in m_pages)
            {
                page.ApplyChanges();
                requiresRestart |= page.RequiresRestart();
            }
            base.OnClosed(e);
            if (requiresRestart)
            {
                // Shown only after the base close has run.
                Message.Show(StringResources.PreferencesDialog_Title, StringResources.PreferencesRestartRequired, StringResources.PreferencesDialog_RequiresRestart, MessageChoice.OK, MessageIcon.Information);
            }
        }
    }
}
