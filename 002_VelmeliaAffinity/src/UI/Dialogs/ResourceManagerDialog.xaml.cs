using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The resource manager: the document's placed resources, shown from the category its data
    /// source is set to. The panel service keeps one open and changes its category.
    /// </summary>
    public partial class ResourceManagerDialog : AffinityDialog
    {
        public ResourceManagerDialog(ResourceManagerDataSource dataSource)
        {
            InitializeComponent();
            DataSource = dataSource;
        }

        /// <summary>
        /// Kept in DataContext, so the dialog's content binds to it.
        /// </summary>
        public DataSource DataSource
        {
            get { return (DataSource)DataContext; }
            private set { DataContext = value; }
        }
    }
}
