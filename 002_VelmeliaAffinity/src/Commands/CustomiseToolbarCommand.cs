using Velmelia.Affinity.UI;
using Velmelia.Affinity.UI.Dialogs.PersonaEditor;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the workspace editor on its toolbar page; the main window's toolbar takes the dragged
    /// items while the editor is open, and the workspace is saved when the editor closes.
    /// </summary>
    public class CustomiseToolbarCommand : Command
    {
        /// <summary>
        /// The editor works on the main window, so it needs an AffinityWindow.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return Application.Current.MainWindow is AffinityWindow;
        }

        public override void Execute(object parameter)
        {
            // Shown modeless, so that the main window's toolbar stays open to the drags.
            PersonaEditor editor = new PersonaEditor(typeof(CustomiseToolbarPage));
            editor.Owner = Application.Current.MainWindow;
            editor.Show();
        }
    }
}
