/*
 * Targets the vector workspace, which is fetched from the workspace provider service on each read.
 * Execute runs the inherited switch only when PreSwitchToConditionalWorkspace returns true for the
 * parameter. When it returns false, the switch is skipped and nothing else is done.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
namespace Velmelia.Affinity.Commands
{
    public class SwitchToVectorWorkspaceCommand : SwitchToWorkspaceCommand
    {
        protected override Workspace Workspace
        {
            get
            {
                return GetService<IWorkspaceProviderService>().GetWorkspace<VectorWorkspace>();
            }
        }
        public override void Execute(object parameter)
        {
            if (PreSwitchToConditionalWorkspace(parameter))
                base.Execute(parameter);
        }
        #region InteropCommand specialization
        public override string IconName
        {
            get
            {
                return "DrawPersona";
            }
        }
        #endregion
    }
}
