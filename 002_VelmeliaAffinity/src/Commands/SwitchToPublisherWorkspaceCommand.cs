using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Switches to the publisher workspace, the one whose CommandType names this command.
    /// </summary>
    public class SwitchToPublisherWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<PublisherWorkspace>();
            }
        }
    }
}
