/*
 * Checkable command that shows or hides the studio page hosting Preview32BitPage.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class Toggle32BitPreviewPageVisibilityCommand : TogglePageVisibilityCommand<Preview32BitPage>
    {
    }
}
