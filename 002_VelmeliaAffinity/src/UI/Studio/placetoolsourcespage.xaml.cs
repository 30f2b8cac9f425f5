/*
 * Shows place-tool previews whose data source exists only while the page is visible: it is created
 * on show, bound as DataContext, and disposed on hide. Selection changes forward the selected
 * previews to the data source, and left Ctrl+A selects every item, which HandlesKey reports to the
 * keyboard focus system.
 */
using System.Collections.Generic;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class PlaceToolSourcesPage : System.Windows.Controls.Border, Velmelia.Affinity.UI.IKeyboardFocusClient
    {
        public PlaceToolSourcesPage()
        {
            InitializeComponent();
            this.IsVisibleChanged += Page_IsVisibleChanged;
        }

        private void Page_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // A fresh data source is made on every show, since the previous one was disposed
                // when the page was hidden.
                DataSource = new(Application.Current);
            }
            else
            {
                DataSource.Dispose();
                DataSource = null;
            }
        }

        /// <summary>
        /// Backed by DataContext, so setting it rebinds the page and setting null unbinds it.
        /// </summary>
        private Interop.Persona.Data.PlaceToolSourcesPageDataSource DataSource { get => (Interop.Persona.Data.PlaceToolSourcesPageDataSource)DataContext; set => DataContext = value; }

        private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            List<Interop.Persona.Data.PlaceToolPreviewViewModel> selectedItems = new(ListBox.SelectedItems.Count);
            // With no items, an empty list is still sent, so the selection update is not skipped.
            if (ListBox.Items.IsEmpty is false)
            {
                foreach (object item in ListBox.SelectedItems)
                {
                    selectedItems.Add(item as Interop.Persona.Data.PlaceToolPreviewViewModel);
                }
            }
            // The null check skips the update while the page is hidden and no data source exists.
            DataSource?.UpdatePlaceToolSelection(selectedItems);
        }

        #region ----- IKeyboardFocusClient -----
        public bool HandlesKey(System.Windows.Input.Key key)
        {
            if (key == System.Windows.Input.Key.A && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl))
            {
                return true;
            }
            return false;
        }

        private void Border_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.A && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl))
            {
                ListBox.SelectAll();
                // Marking the key handled stops the tunnelled event from reaching the list box's
                // own key handling.
                e.Handled = true;
            }
        }
        #endregion
    }
}
