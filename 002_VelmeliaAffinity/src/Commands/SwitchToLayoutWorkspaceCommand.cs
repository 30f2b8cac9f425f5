/*
 * Targets the layout workspace, which is fetched from the workspace provider service each time the
 * Workspace property is read. The inherited switch behaviour uses it unchanged, and the command
 * shows the publisher persona icon.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    public class SwitchToLayoutWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<LayoutWorkspace>();
            }
        }
        #region InteropCommand specialization
        public override string IconName
        {
            get
            {
                return "PublisherPersona";
            }
        }
        #endregion
    }
}
