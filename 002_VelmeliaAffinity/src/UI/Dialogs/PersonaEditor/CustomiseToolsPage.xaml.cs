/*
 * Code-behind for the tools customisation page of the persona editor. It creates a
 * CustomiseToolsViewModel as its DataContext and forwards the editor's lifecycle calls to it. Init
 * passes on the editor view model, which the tools view model keeps for applying and resetting.
 * Exit lets it drop its subscription to tool-customisation notifications, so Init has to come
 * before Exit.
 */
using Velmelia.Affinity.UI.Controls.Tools;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    public partial class CustomiseToolsPage : PersonaEditorPage
    {
        private CustomiseToolsViewModel ViewModel => DataContext as CustomiseToolsViewModel;

        public CustomiseToolsPage()
        {
            InitializeComponent();
            DataContext = new CustomiseToolsViewModel();
        }

        public override void Init(PersonaEditorViewModel vm)
        {
            ViewModel.Init(vm);
        }

        public override void Exit(PersonaEditorViewModel vm)
        {
            ViewModel.Exit();
        }

        public override void Accept()
        {
            ViewModel.Accept();
        }
    }
}
