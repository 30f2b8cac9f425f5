/*
 * Declares a command type that adds nothing to its Command base.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class ClearPreviewsCommand : Command
	{
	}
}
