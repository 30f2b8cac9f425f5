using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Switches to the export workspace.
    /// </summary>
    public class SwitchToExportWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<ExportWorkspace>();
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
