/*
 * Declares a document structure command that adds nothing to its base.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class MergeCurvesCommand : Velmelia.Interop.Persona.Commands.DocumentStructureCommand
    {
    }
}
