/*
 * Dialog bound to a supplied ImportTableFormatsDataSource. The data source is kept in a field so
 * the accept handler can notify it.
 */
using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ImportTableFormatsDialog.xaml
    /// </summary>
    public partial class ImportTableFormatsDialog : AffinityDialog
    {
        protected ImportTableFormatsDataSource dataSource;

        public ImportTableFormatsDialog(ImportTableFormatsDataSource ds)
        {
            dataSource = ds;
            DataContext = ds;
            InitializeComponent();
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            // The data source is told first, before the base accept handling runs.
            dataSource.OKClicked();
            base.OnAcceptButtonExecute(param);
        }
    }
}
