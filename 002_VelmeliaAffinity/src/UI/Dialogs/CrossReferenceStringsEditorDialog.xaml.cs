namespace Velmelia.Affinity.UI.Dialogs
{
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Windows.UI;

    /// <summary>
    /// Interaction logic for CrossReferenceStringsEditorDialog.xaml
    /// </summary>
    public partial class CrossReferenceStringsEditorDialog : ReflectedLayoutDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrossReferenceStringsEditorDialog"/> class.
        /// </summary>
        public CrossReferenceStringsEditorDialog(CrossReferenceStringsEditorDataSource dataSource) 
            : base(dataSource)
        {
            // Only loads the XAML; the supplied data source goes to the base dialog unchanged.
            this.InitializeComponent();
        }
    }
}
