/*
 * Code-behind for a dialog that loads its XAML and binds it to a new
 * DevelopAssistantManagerDataSource.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    public partial class DevelopAssistantManagerDialog : AffinityDialog
    {
        public DevelopAssistantManagerDialog()
        {
            InitializeComponent();
            DataContext = new DevelopAssistantManagerDataSource();
        }
    }
}
