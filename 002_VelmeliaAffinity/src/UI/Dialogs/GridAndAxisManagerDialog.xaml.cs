namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The grid and axis settings of the document; the panel service keeps one open at a time.
    /// </summary>
    public partial class GridAndAxisManagerDialog : AffinityDialog
    {
        public GridAndAxisManagerDialog()
        {
            InitializeComponent();
        }
    }
}
