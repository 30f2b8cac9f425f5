/*
 * A dialog over an ApplyMasterDataSource: its constructor hands the source to the base dialog,
 * then loads the dialog's markup.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ApplyMasterDialog.xaml
    /// </summary>
    public partial class ApplyMasterDialog : ReflectedLayoutDialog
    {
        public ApplyMasterDialog(ApplyMasterDataSource dataSource)
            : base(dataSource)
        {
            // Runs after the base constructor, so the base already holds the data source when the
            // markup loads.
            InitializeComponent();
        }
    }
}
