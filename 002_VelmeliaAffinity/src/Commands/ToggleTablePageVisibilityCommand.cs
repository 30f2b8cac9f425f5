/*
 * Checkable command that shows or hides the TablePage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleTablePageVisibilityCommand : TogglePageVisibilityCommand<TablePage>
    {
    }
}
