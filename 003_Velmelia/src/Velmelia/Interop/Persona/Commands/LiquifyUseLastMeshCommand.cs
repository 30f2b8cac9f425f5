/*
 * Declares a view command that adds nothing to ViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class LiquifyUseLastMeshCommand : ViewCommand
    {
    }
}
