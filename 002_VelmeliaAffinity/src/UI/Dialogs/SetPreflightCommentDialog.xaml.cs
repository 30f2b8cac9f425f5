/*
 * Dialog with no logic of its own: it only loads its XAML layout and sets no DataContext here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for SetPreflightCommentDialog.xaml
    /// </summary>
    public partial class SetPreflightCommentDialog : AffinityDialog
    {
        public SetPreflightCommentDialog()
        {
            InitializeComponent();
        }
    }
}
