/*
 * Checkable command that shows or hides the InfoPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleInfoPageVisibilityCommand : TogglePageVisibilityCommand<InfoPage>
    {
    }
}
