/*
 * Checkable command that shows or hides the ParagraphPage studio page.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    public class ToggleParagraphPageVisibilityCommand : TogglePageVisibilityCommand<ParagraphPage>
    {
    }
}
