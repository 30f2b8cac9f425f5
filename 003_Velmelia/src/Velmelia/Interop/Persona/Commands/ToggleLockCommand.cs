/*
 * Declares a checked view command that adds nothing to CheckedViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class ToggleLockCommand : CheckedViewCommand
	{
	}
}
