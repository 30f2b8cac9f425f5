        using Velmelia.Interop.Persona.Data;
        using Velmelia.Windows.UI;
        
namespace Velmelia.Affinity.UI.Dialogs
{        
    /// <summary>
    /// Interaction logic for DataMergeDataViewer.xaml
    /// </summary>
    public partial class DataMergeDataViewer : ReflectedLayoutDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataMergeDataViewer"/> class.
        /// </summary>
        public DataMergeDataViewer(DataMergeDataViewerDataSource dataSource)
            : base(dataSource)
        {
            // The class is named DataMergeDataViewer rather than after this file, so refer to that
            // name from code.
            this.InitializeComponent();
        }
    }
}
