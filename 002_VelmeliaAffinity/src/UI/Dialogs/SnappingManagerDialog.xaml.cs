namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for SnappingManagerDialog.xaml
    /// </summary>
    public partial class SnappingManagerDialog : Velmelia.Affinity.UI.Dialogs.AffinityDialog
    {
        /// <summary>
        /// The hosted SnappingManager makes its own data source.
        /// </summary>
        public SnappingManagerDialog()
        {
            InitializeComponent();
        }
    }
}
