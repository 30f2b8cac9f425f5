        using Velmelia.Interop.Persona.Services;
        using Velmelia.Interop.Persona.Data;
        using Velmelia.Windows.UI;
        
namespace Velmelia.Affinity.UI.Dialogs
{        
    /// <summary>
    /// Interaction logic for DataMergeScriptEditor.xaml
    /// </summary>
    public partial class DataMergeScriptEditor : ReflectedLayoutDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataMergeScriptEditor"/> class.
        /// </summary>
        public DataMergeScriptEditor(DataMergeScriptEditorDataSource dataSource) 
            : base(dataSource)
        {
            // Only loads the XAML; the data source passed in becomes the base dialog's data.
            this.InitializeComponent();
        }
    }
}
