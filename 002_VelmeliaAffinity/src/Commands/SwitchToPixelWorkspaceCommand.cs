/*
 * Targets the pixel workspace, which is fetched from the workspace provider service each time the
 * Workspace property is read. The inherited switch behaviour uses it unchanged, and the command
 * shows the pixel persona icon.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    public class SwitchToPixelWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<PixelWorkspace>();
            }
        }
        #region InteropCommand specialization
        public override string IconName
        {
            get
            {
                return "PixelPersona";
            }
        }
        #endregion
    }
}
