/*
 * Prepares a workspace for exporting. Opening it triggers the interop service's assistant export
 * setup, and its default window profile groups the export pages into three books.
 */
using System.ComponentModel;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Workspaces
{
    public class SlicesWorkspace : Velmelia.Affinity.Workspaces.Workspace
    {
        public SlicesWorkspace() : base()
        {
        }

        public override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);

            // The service is looked up from the running application each time the workspace opens,
            // after the base opening logic has run.
            Velmelia.Interop.Persona.Services.InteropService iService = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
            iService.SendAssistantExportSetup();
        }

        /// <summary>
        /// The export pages at the right of the documents: the export options, the export
        /// properties, and the layers and items to export.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            StudioBook options = new StudioBook();
            options.Add(PageFactory.CreateExportOptionsPage());
            StudioBook properties = new StudioBook();
            properties.Add(PageFactory.CreateExportPropertyPage());

            // The layer and item pages share one book, while options and properties each get their
            // own.
            StudioBook items = new StudioBook();
            items.Add(PageFactory.CreateExportLayerPage());
            items.Add(PageFactory.CreateExportItemsPage());

            // The first argument is an empty array, and the second passes the three books in the
            // order options, properties, items.
            return CreateWindowProfile(new StudioBook[0], new[] { options, properties, items });
        }
    }
}
