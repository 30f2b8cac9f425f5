/*
 * Declares a command with no members; its behaviour comes from Command.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class CycleSnappingPlanesCommand : Command
    {
    }
}
