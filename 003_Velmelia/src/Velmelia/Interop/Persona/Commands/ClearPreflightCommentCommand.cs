/*
 * Declares a view command that adds no members to ViewCommand.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    public class ClearPreflightCommentCommand : ViewCommand
    {
    }
}
