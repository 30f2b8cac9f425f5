using System;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;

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
        /// The workspace is offered only when CheckAvailable accepts the Designer product ID.
        /// </summary>
        public override bool IsAvailable => CheckAvailable(Velmelia.Interop.Persona.Application.ProductID.Designer);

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
        /// The drawing pages: colour, appearance and line styles, layers and styles, and the
        /// transform and history pages at the right of the documents, the assets at their left,
        /// and the text, symbol, constraint and plane pages floating.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            StudioBook colours = new StudioBook();
            colours.Add(PageFactory.CreateColourPage());
            colours.Add(PageFactory.CreateSwatchPage(true));
            colours.Add(PageFactory.CreateStrokePage());
            colours.Add(PageFactory.CreateAppearancePage());
            colours.Add(PageFactory.CreateLinePage());
            colours.Add(PageFactory.CreateBrushPage());

            StudioBook layers = new StudioBook();
            layers.Add(PageFactory.CreateLayerPage());
            layers.Add(PageFactory.CreateLayerStatePage());
            layers.Add(PageFactory.CreateEffectsPage(true));
            layers.Add(PageFactory.CreateStylePage(true));
            layers.Add(PageFactory.CreateTextStylesPage(true));
            layers.Add(PageFactory.CreateStockPage(true));

            StudioBook history = new StudioBook();
            history.Add(PageFactory.CreateTransformPage());
            history.Add(PageFactory.CreateHistoryPage());
            history.Add(PageFactory.CreateNavigatorPage());
            history.Add(PageFactory.CreateSnapshotsPage(false));

            StudioBook assets = new StudioBook();
            assets.Add(PageFactory.CreateAssetsPage(false));

            StudioBook floating = new StudioBook();
            floating.Add(PageFactory.CreateCharacterPage(false));
            floating.Add(PageFactory.CreateParagraphPage(false));
            floating.Add(PageFactory.CreateGlyphsPage());
            floating.Add(PageFactory.CreateSymbolsPage());
            floating.Add(PageFactory.CreateConstraintsPage());
            floating.Add(PageFactory.CreatePlanesPage());

            return CreateWindowProfile(new[] { assets }, new[] { colours, layers, history }, floating);
        }

        /// <summary>
        /// A new vector workspace with its defaults.
        /// </summary>
        public override IWorkspace Clone()
        {
            return new VectorWorkspace();
        }
    }
}
