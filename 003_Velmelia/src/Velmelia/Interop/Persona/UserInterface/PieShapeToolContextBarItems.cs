/*
 * Shape context bar items that prefer the pie shape tool type.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
	public class PieShapeToolContextBarItems : ShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ShapePie;
		}
	}
}
