/*
 * Declares a command with no members; its behaviour is inherited from Command.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ConvertListToTextCommand : Command
    {
    }
}
