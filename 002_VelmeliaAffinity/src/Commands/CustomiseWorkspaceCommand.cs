using System;
using Velmelia.Affinity.UI;
using Velmelia.Affinity.UI.Dialogs.PersonaEditor;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the workspace editor on one of its pages; the main window's panel that the page edits
    /// takes the dragged items while the editor is open, and the workspace is saved when the editor
    /// closes.
    /// </summary>
    public abstract class CustomiseWorkspaceCommand : Command
    {
        private readonly Type m_page;

        protected CustomiseWorkspaceCommand(Type page)
        {
            m_page = page;
        }

        /// <summary>
        /// The editor works on the main window, so it needs an AffinityWindow.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return Application.Current.MainWindow is AffinityWindow;
        }

        public override void Execute(object parameter)
        {
            // Shown modeless, so that the main window's panel stays open to the drags.
            PersonaEditor editor = new PersonaEditor(m_page);
            editor.Owner = Application.Current.MainWindow;
            editor.Show();
        }
    }
}
