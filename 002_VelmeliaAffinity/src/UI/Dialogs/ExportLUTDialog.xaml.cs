/*
 * Dialog that binds to a supplied ExportLUTDataSource and runs its export when the user accepts.
 */
using System.Windows;
using System.Windows.Controls;

using Velmelia.Affinity;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ExportLUTDialog.xaml
    /// </summary>
    public partial class ExportLUTDialog : AffinityDialog
    {
        public ExportLUTDialog(ExportLUTDataSource ds)
        {
            DataContext = ds;
            InitializeComponent();
        }

        /// <summary>
        /// Returns true without calling base validation, so acceptance never depends on anything
        /// but DoExport completing.
        /// </summary>
        protected override bool Validate()
        {
            ((ExportLUTDataSource)DataContext).DoExport();

            return true;
        }
    }
}
