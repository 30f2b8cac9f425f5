using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for RasteriseDialog.xaml
    /// </summary>
    public partial class RasteriseDialog : Velmelia.Affinity.UI.Dialogs.AffinityDialog
    {
        public RasteriseDialog()
        {
            InitializeComponent();
            DataContext = new RasteriseDialogModel();
        }

        /// <summary>
        /// The choices the dialog is opened on and gives back.
        /// </summary>
        public RasteriseDialogModel Model
        {
            get
            {
                return (RasteriseDialogModel)DataContext;
            }
        }
    }
}
