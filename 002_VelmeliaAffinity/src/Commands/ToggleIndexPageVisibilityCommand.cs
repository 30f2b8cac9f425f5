/*
 * Checkable command that shows or hides the IndexPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleIndexPageVisibilityCommand : TogglePageVisibilityCommand<IndexPage>
    {
    }
}
