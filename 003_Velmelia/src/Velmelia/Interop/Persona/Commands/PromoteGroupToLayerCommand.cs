/*
 * Declares a document-structure command whose behavior all comes from DocumentStructureCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class PromoteGroupToLayerCommand : DocumentStructureCommand
	{
	}
}
