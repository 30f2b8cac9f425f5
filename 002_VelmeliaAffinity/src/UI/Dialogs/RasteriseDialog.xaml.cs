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
        }

        /// <summary>
        /// The constructor never assigns DataContext, so this is null until a caller or the XAML
        /// supplies a RasteriseDialogModel.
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
