/*
 * Declares a view command that adds no members to ViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class UnlockCommand : ViewCommand
	{
	}
}
