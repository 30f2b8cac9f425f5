using Velmelia.Affinity.UI.Dialogs.PersonaEditor;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the workspace editor on its toolbar page.
    /// </summary>
    public class CustomiseToolbarCommand : CustomiseWorkspaceCommand
    {
        public CustomiseToolbarCommand()
            : base(typeof(CustomiseToolbarPage))
        {
        }
    }
}
