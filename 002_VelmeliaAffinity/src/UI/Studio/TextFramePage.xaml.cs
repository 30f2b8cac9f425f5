using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of text frames, found by its identifier in PageIds and shown or hidden by its
    /// toggle command: the reflected layout of the text frame data source, as the character page
    /// is over its own.
    /// </summary>
    public partial class TextFramePage : ReflectedLayoutStudioPage
    {
        public TextFramePage()
        {
            InitializeComponent();

            ViewModel = new TextFrameDataSource();
            DataContext = ViewModel;
        }
    }
}
