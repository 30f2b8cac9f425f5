namespace Velmelia.Affinity.UI.Dialogs
{
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Windows.UI;
    
    
    /// <summary>
    /// Interaction logic for CaptionControllerDialog.xaml
    /// </summary>
    public partial class CaptionControllerDialog : ReflectedLayoutDialog
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CaptionControllerDialog"/> class.
        /// </summary>
        public CaptionControllerDialog(CaptionControllerDataSource dataSource)
            : base(dataSource ?? new CaptionControllerDataSource(Application.Current))
        {
            // A null data source is replaced with one built on the current application, so callers
            // may pass null here.
            this.InitializeComponent();
        }
    }
}
