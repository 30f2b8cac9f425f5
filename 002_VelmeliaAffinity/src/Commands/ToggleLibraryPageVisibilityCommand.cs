/*
 * Checkable command that shows or hides the LibraryPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleLibraryPageVisibilityCommand : TogglePageVisibilityCommand<LibraryPage>
    {
    }
}
