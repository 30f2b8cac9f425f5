/*
 * Document structure command adding only an empty parameterless constructor.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class SeparateCurvesCommand : DocumentStructureCommand
    {
        public SeparateCurvesCommand()
        {
        }
    }
}
