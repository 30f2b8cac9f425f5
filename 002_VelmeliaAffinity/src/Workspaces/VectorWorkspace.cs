using System;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Vector-drawing workspace, one of the main workspaces Publisher registers. It is reached
    /// with SwitchToVectorWorkspaceCommand; its tool pane's shape flyout leaves out the rectangle
    /// and ellipse that the other workspaces add (WorkspaceToolPaneControlFactory). Menus,
    /// toolbars, tools and shortcuts are the base Workspace's.
    /// </summary>
    public class VectorWorkspace : Workspace
    {
        /// <summary>
        /// Server-side workspace ID
        /// </summary>
        public override string AffinityId => WorkspaceIds.DrawPersona;

        /// <summary>
        /// The command type required to switch to this workspace
        /// </summary>
        public override Type CommandType => typeof(SwitchToVectorWorkspaceCommand);

        /// <summary>
        /// Non-localised name of the workspace.
        /// </summary>
        public override string Name => "Vector";

        /// <summary>
        /// Localised name of the workspace.
        /// </summary>
        public override string LocalName => StringTable.VectorWorkspace;

        /// <summary>
        /// Vector brushes are the ones this workspace makes.
        /// </summary>
        public override bool CreateVectorBrushes => true;

        /// <summary>
        /// A new vector workspace with its defaults.
        /// </summary>
        public override IWorkspace Clone()
        {
            return new VectorWorkspace();
        }
    }
}
