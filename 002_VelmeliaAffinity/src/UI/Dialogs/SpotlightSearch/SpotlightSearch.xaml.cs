/*
 * Runs the feature-finder dialog over a SearchViewModel. A mouse click or Enter runs the chosen
 * result, and the Up and Down keys move the selection within the result list. After a result runs,
 * the search text and the result's plain text go to the cloud services. The dialog closes when it
 * loses activation.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Velmelia.Windows.DragDrop.Utilities;

namespace Velmelia.Affinity.UI.Dialogs.SpotlightSearch
{
    /// <summary>
    /// Interaction logic for SpotlightSearch.xaml
    /// </summary>
    public partial class SpotlightSearch : AffinityDialog
    {
        public SpotlightSearch()
        {
            InitializeComponent();

            DataContext = new SearchViewModel();
            listBox.PreviewMouseUp += ListBox_PreviewMouseUp;

            // Reports that the window was opened to the cloud services.
            Application.Current.GetService<CloudServicesService>().OnFeatureFinderWindowOpened();
        }

        private void ListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            SearchViewModel viewModel = (SearchViewModel)DataContext;

            // The list item under the click is found from the event's original source. A click
            // that is not on an item is ignored.
            ListBoxItem listBoxItem = (e.OriginalSource as DependencyObject).GetVisualAncestor<ListBoxItem>();
            if (listBoxItem != null)
            {
                SearchResult result = (SearchResult)listBoxItem.DataContext;
                if (result != null)
                {
                    // Whether the result can run is read before the dialog closes. Any click on a
                    // result closes the dialog, but only a result that can run is executed and
                    // reported.
                    bool execute = result.CanExecute();
                    Close();

                    if (execute)
                    {
                        result.Execute();
                        Application.Current.GetService<CloudServicesService>().OnFeatureFinderResultSelected(viewModel.SearchText, ListOfInlinesAsString(result.Text));
                    }
                }
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            if (e.Key == Key.Return)
            {
                SearchViewModel viewmodel = (SearchViewModel)DataContext;
                if (viewmodel?.Results != null && viewmodel.SelectedIndex >= 0 && viewmodel.SelectedIndex < viewmodel.Results.Count)
                {
                    SearchResult result = viewmodel.Results[viewmodel.SelectedIndex];
                    // Unlike a click, Enter closes the dialog only when the selected result can
                    // run. Otherwise the dialog stays open.
                    if (result != null && result.CanExecute())
                    {
                        Close();
                        result.Execute();
                         Application.Current.GetService<CloudServicesService>().OnFeatureFinderResultSelected(viewmodel.SearchText, ListOfInlinesAsString(result.Text));
                    }
                }
            } else if (e.Key == Key.Down)
            {
                SearchViewModel viewmodel = (SearchViewModel)DataContext;
                // Down stops at the last item. With 5 results, index 4 stays at 4.
                if (viewmodel?.Results != null && viewmodel.SelectedIndex >= 0 && viewmodel.SelectedIndex < viewmodel.Results.Count - 1)
                {
                    viewmodel.SelectedIndex++;
                    listBox.ScrollIntoView(viewmodel.Results[viewmodel.SelectedIndex]);
                }
            } else if (e.Key == Key.Up)
            {
                SearchViewModel viewmodel = (SearchViewModel)DataContext;
                // Up stops at index 0. From index 1 it moves to 0, and at 0 it does nothing.
                if (viewmodel?.Results != null && viewmodel.SelectedIndex > 0 && viewmodel.SelectedIndex <= viewmodel.Results.Count)
                {
                    viewmodel.SelectedIndex--;
                    listBox.ScrollIntoView(viewmodel.Results[viewmodel.SelectedIndex]);
                }
            }
        }

        protected override void OnDeactivated(System.EventArgs e)
        {
            base.OnDeactivated(e);

            // The IsClosed check keeps Close from being called on a dialog that is already closed.
            if (!IsClosed)
            {
                Close();
            }
        }

        /// <summary>
        /// Turns inline content into plain text. A Run adds its text, a LineBreak adds a newline,
        /// and a Span is handled recursively; other inline types are dropped. For example, Run
        /// "Crop", LineBreak, Span{Run "Tool"} gives "Crop", a newline, then "Tool".
        /// </summary>
        private static string ListOfInlinesAsString(List<Inline> inlines)
        {
            string text = "";

            foreach (var inline in inlines)
            {
                if (inline is Run)
                {
                    text += (inline as Run).Text;
                }
                else if (inline is LineBreak)
                {
                    text += System.Environment.NewLine;
                }
                else if (inline is Span)
                {
                    text += ListOfInlinesAsString((inline as Span).Inlines.ToList());
                }
            }

            return text;
        }
    }
}
