using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The develop persona workspace that a document is taken into by DevelopImageCommand
    /// (IWorkspaceProviderService.DevelopWorkspace), and that the provider makes for the develop
    /// persona id. Menus, toolbars, tools and shortcuts are the base Workspace's.
    /// </summary>
    public class DevelopWorkspace : Workspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DevelopWorkspace"/> class.
        /// </summary>
        public DevelopWorkspace() : base()
        {
        }

        /// <summary>
        /// The develop persona's id, the one MakeWorkspace makes this workspace for.
        /// </summary>
        public override string AffinityId => WorkspaceIds.DevelopPersona;

        /// <summary>
        /// Localised name of the workspace.
        /// </summary>
        public override string LocalName => StringTable.DevelopWorkspace;

        /// <summary>
        /// A new develop workspace with its defaults.
        /// </summary>
        public override IWorkspace Clone()
        {
            return new DevelopWorkspace();
        }
    }
}
