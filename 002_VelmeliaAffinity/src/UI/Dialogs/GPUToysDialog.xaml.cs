namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The GPU toys dialog that the graphics card page opens. What it shows comes from the engine;
    /// the dialog holds its title and closes with OK.
    /// </summary>
    public partial class GPUToysDialog : AffinityDialog
    {
        public GPUToysDialog()
        {
            InitializeComponent();
        }
    }
}
