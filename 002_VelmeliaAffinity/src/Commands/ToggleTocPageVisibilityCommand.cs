/*
 * Checkable command that shows or hides the TocPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleTocPageVisibilityCommand : TogglePageVisibilityCommand<TocPage>
    {
    }
}
