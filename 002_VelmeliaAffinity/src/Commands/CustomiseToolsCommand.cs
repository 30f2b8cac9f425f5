using Velmelia.Affinity.UI.Dialogs.PersonaEditor;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the workspace editor on its tools page.
    /// </summary>
    public class CustomiseToolsCommand : CustomiseWorkspaceCommand
    {
        public CustomiseToolsCommand()
            : base(typeof(CustomiseToolsPage))
        {
        }
    }
}
