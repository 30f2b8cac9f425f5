/*
 * Declares a selection command type that adds nothing to its base.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class CreateCompoundCommand : SelectionCommand
	{
	}
}
