/*
 * Checkable command that shows or hides the NavigatorPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleNavigatorPageVisibilityCommand : TogglePageVisibilityCommand<NavigatorPage>
    {
    }
}
