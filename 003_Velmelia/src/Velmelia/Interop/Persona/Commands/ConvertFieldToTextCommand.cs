/*
 * Declares a command with no members; any behaviour comes from Command.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ConvertFieldToTextCommand : Command
    {
    }
}
