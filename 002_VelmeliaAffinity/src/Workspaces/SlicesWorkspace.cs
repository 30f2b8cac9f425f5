using System.ComponentModel;
using Velmelia.Interop.Persona.Services;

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

            // After the base opening logic runs, ask the assistant through the interop service to
            // prepare for exporting.
            Velmelia.Interop.Persona.Services.InteropService iService = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
            iService.SendAssistantExportSetup();
        }
    }
}
