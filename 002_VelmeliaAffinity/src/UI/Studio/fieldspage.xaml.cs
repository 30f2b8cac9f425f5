/*
 * Opens a format editor for the clicked field: a blocking dialog when the field uses a modal
 * formatter, otherwise a light-dismiss popup at the mouse. The page's data source, bound as
 * DataContext, builds the format model, and the popup is kept so the model's dismiss event can
 * close it.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class FieldsPage : Border
    {
        FieldsPageDataSource ViewModel;
        FrameworkPopup PopupWindow;

        public FieldsPage()
        {
            InitializeComponent();
            ViewModel = new (Application.Current);
            DataContext = ViewModel;
        }

        private void FormatButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is the field row the button was templated for.
            FieldViewModel field = (e.OriginalSource as FrameworkElement).DataContext as FieldViewModel;
            FieldFormatViewModel formatModel = ViewModel.CreateFormatModel(field);

            if (field.UsesModalFormatter)
            {
                FieldEditor modal = new FieldEditor(formatModel);
                modal.ShowDialog();
                // ShowDialog blocks until the editor closes, so the model is disposed only after
                // editing ends.
                formatModel.Dispose();
            }
            else
            {
                FrameworkPopup popup = new();
                popup.PlacementTarget = sender as UIElement;
                popup.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                popup.ShowArrow = false;
                popup.StaysOpen = false;
                popup.Focusable = true;

                FieldFormatPopup content = new();
                content.DataContext = formatModel;
                formatModel.DismissHandler += FormatModel_DismissHandler;
                popup.Content = content;
                popup.IsOpen = true;

                // Only the latest popup is kept, and the dismiss handler closes whichever popup
                // this field holds.
                PopupWindow = popup;
            }
        }

        private void FormatModel_DismissHandler(object sender, System.EventArgs e)
        {
            PopupWindow.IsOpen = false;
        }
    }
}
