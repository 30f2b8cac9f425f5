/*
 * Hosts a cross-reference editor whose list behaviour lives in its data source; it relies on
 * DataContext holding a CrossReferenceEditorDataSource and forwards column-header clicks and list
 * double-clicks to it.
 */
namespace Velmelia.Affinity.UI.Dialogs
{
    using Controls;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Windows.UI;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    
    
    /// <summary>
    /// Interaction logic for CrossReferenceEditorDialog.xaml
    /// </summary>
    public partial class CrossReferenceEditorDialog : ReflectedLayoutDialog
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CrossReferenceEditorDialog"/> class.
        /// </summary>
        public CrossReferenceEditorDialog(CrossReferenceEditorDataSource dataSource) : 
                base(dataSource)
        {
            this.InitializeComponent();
        }

        void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // The clicked header supplies the field name, and the data source does the sorting.
            var header = sender as GridViewSortHeader;
            ((CrossReferenceEditorDataSource) this.DataContext).Sort(header.Field);
        }

        void ListView_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The && short-circuits, so DoubleClick is only called when an item is selected, and
            // the dialog closes only if it reports true.
            if (((CrossReferenceEditorDataSource)DataContext).SelectedItem != null && ((CrossReferenceEditorDataSource)DataContext).DoubleClick())
            {
                this.CloseDialogCommand.Execute(this);
            }
        }
    }
}
