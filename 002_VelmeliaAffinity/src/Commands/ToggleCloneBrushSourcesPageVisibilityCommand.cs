/*
 * Checkable command that shows or hides the studio page hosting CloneBrushSourcesPage.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleCloneBrushSourcesPageVisibilityCommand : TogglePageVisibilityCommand<CloneBrushSourcesPage>
    {
    }
}
