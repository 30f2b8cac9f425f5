/*
 * Declares a selection command type that adds no members to its base.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class ReleaseCompoundCommand : SelectionCommand
	{
	}
}
