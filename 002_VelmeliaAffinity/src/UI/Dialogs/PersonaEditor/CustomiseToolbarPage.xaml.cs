/*
 * Code-behind for a persona editor page. It creates its own CustomiseToolbarViewModel as the
 * DataContext and forwards the editor's Init and Accept calls to it, without using the editor view
 * model it is passed.
 */
namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    public partial class CustomiseToolbarPage : PersonaEditorPage
    {
        private CustomiseToolbarViewModel ViewModel => DataContext as CustomiseToolbarViewModel;

        public CustomiseToolbarPage()
        {
            InitializeComponent();
            DataContext = new CustomiseToolbarViewModel();
        }

        public override void Init(PersonaEditorViewModel vm)
        {
            ViewModel.Init();
        }
        
        public override void Accept()
        {
            ViewModel.Accept();
        }
    }
}
