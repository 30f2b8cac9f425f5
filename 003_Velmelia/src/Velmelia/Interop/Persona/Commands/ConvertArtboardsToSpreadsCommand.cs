/*
 * Declares a command with no members; its behaviour is inherited from Command.
 */
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Commands
{
    public class ConvertArtboardsToSpreadsCommand : Command
    {
    }
}
