/*
 * Context bar item set for shape tools that reports the spiral shape as its preferred tool type.
 */
namespace Velmelia.Interop.Persona.UserInterface;

public class SpiralShapeToolContextBarItems : ShapeToolContextBarItems
{
	public override ToolType GetPreferredToolType()
	{
		return ToolType.ShapeSpiral;
	}
}
