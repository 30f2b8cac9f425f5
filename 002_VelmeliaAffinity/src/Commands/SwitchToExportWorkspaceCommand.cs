using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Switches to the export workspace (SlicesWorkspace, which readies the export when it opens).
    /// </summary>
    public class SwitchToExportWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<SlicesWorkspace>();
            }
        }
        #region InteropCommand specialization
        public override string IconName
        {
            get
            {
                return "ExportPersona";
            }
        }
        #endregion
    }
}
