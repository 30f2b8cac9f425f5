/*
 * Shows a table sort-options dialog whose state lives in a new TableSortOptionsDataSource, and
 * hands the accept click to that source's OnOK.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Affinity.UI;
using System.Windows;
namespace Velmelia.Affinity.UI.Dialogs
{
    public partial class TableSortOptionsDialog : AffinityDialog
    {
        public TableSortOptionsDialog()
        {
            InitializeComponent();
            this.DataContext = new TableSortOptionsDataSource();
            this.AcceptButton.Click += this.AcceptButton_Click;
        }

        /// <summary>
        /// Casts DataContext back to the source set in the constructor, so a DataContext of another
        /// type would make this click throw.
        /// </summary>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            ((TableSortOptionsDataSource)this.DataContext).OnOK();
        }
    }
}
