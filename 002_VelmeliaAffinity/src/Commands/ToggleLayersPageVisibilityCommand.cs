/*
 * Checkable command that shows or hides the LayerPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleLayersPageVisibilityCommand : TogglePageVisibilityCommand<LayerPage>
    {
    }
}
