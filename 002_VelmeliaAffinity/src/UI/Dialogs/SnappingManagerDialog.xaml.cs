namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for SnappingManagerDialog.xaml
    /// </summary>
    public partial class SnappingManagerDialog : Velmelia.Affinity.UI.Dialogs.AffinityDialog
    {
        /// <summary>
        /// This constructor sets no DataContext, so every binding must come from the XAML or the
        /// caller.
        /// </summary>
        public SnappingManagerDialog()
        {
            InitializeComponent();
        }
    }
}
