/*
 * Checkable command that shows or hides the LayerStatePage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleLayerStatePageVisibilityCommand : TogglePageVisibilityCommand<LayerStatePage>
    {
    }
}
