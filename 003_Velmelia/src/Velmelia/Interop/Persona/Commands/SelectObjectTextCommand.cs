/*
 * Empty view command types for three text categories, distinguished only by type.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class SelectObjectArtTextCommand : ViewCommand
	{
	}

	public class SelectObjectFrameTextCommand : ViewCommand
	{
	}

	public class SelectObjectPathTextCommand : ViewCommand
	{
	}
}
