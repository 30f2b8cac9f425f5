/*
 * Checkable command that shows or hides the studio page hosting ExportOptionsPage.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleExportOptionsPageVisibilityCommand : TogglePageVisibilityCommand<ExportOptionsPage>
    {
    }
}
