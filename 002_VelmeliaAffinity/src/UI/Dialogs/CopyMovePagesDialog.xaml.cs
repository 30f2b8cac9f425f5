namespace Velmelia.Affinity.UI.Dialogs
{
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Windows.UI;

    /// <summary>
    /// Interaction logic for CopyMovePagesDialog.xaml
    /// </summary>
    public partial class CopyMovePagesDialog : ReflectedLayoutDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyMovePagesDialog"/> class.
        /// </summary>
        public CopyMovePagesDialog(CopyMovePagesDataSource dataSource) 
            : base(dataSource)
        {
            // Unlike the caption dialog, no default is substituted for a null data source; callers
            // supply one.
            this.InitializeComponent();
        }
    }
}
