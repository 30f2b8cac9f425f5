using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Tells the user that an account or product key step failed: the title says what failed,
    /// the caption gives the details. It stands over the window that asked for it.
    /// </summary>
    public partial class ProductKeyErrorDialog : AffinityDialog
    {
        public ProductKeyErrorDialog(Window owner, string caption, string title)
        {
            InitializeComponent();
            Owner = owner;
            Title = title;
            TitleText.Text = title;
            CaptionText.Text = caption;
        }
    }
}
