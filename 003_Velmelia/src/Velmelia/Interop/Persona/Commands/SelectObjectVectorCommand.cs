/*
 * Empty view command types for curve, open curve, closed curve, shape and artboard categories,
 * distinguished only by type.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class SelectObjectCurvesCommand : ViewCommand
	{
	}

	public class SelectObjectOpenCurvesCommand : ViewCommand
	{
	}

	public class SelectObjectClosedCurvesCommand : ViewCommand
	{
	}

	public class SelectObjectShapesCommand : ViewCommand
	{
	}

	public class SelectObjectArtboardsCommand : ViewCommand
	{
	}
}
