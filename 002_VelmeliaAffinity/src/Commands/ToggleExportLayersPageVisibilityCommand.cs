/*
 * Checkable command that shows or hides the studio page hosting ExportLayerPage.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleExportLayersPageVisibilityCommand : TogglePageVisibilityCommand<ExportLayerPage>
    {
    }
}
