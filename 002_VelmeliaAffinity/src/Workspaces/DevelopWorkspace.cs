using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;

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
        /// The develop pages at the right of the documents: the adjustments in one book, the
        /// presets and snapshots in another, and the autofocus and quick adjustments pages below.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            StudioBook adjustments = new StudioBook();
            adjustments.Add(PageFactory.CreateDevelopBasicPage());
            adjustments.Add(PageFactory.CreateDevelopLensPage());
            adjustments.Add(PageFactory.CreateDevelopDetailsPage());
            adjustments.Add(PageFactory.CreateDevelopTonesPage());
            adjustments.Add(PageFactory.CreateDevelopOverlaysPage());

            StudioBook presets = new StudioBook();
            presets.Add(PageFactory.CreateDevelopPresetsPage());
            presets.Add(PageFactory.CreateDevelopSnapshotsPage());

            StudioBook camera = new StudioBook();
            camera.Add(PageFactory.CreateAutoFocusPage());
            camera.Add(PageFactory.CreateQuickAdjustmentsPage(false));

            return CreateWindowProfile(new StudioBook[0], new[] { adjustments, presets, camera });
        }

        /// <summary>
        /// A new develop workspace with its defaults.
        /// </summary>
        public override IWorkspace Clone()
        {
            return new DevelopWorkspace();
        }
    }
}
