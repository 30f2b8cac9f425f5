/*
 * Donut variant of the pie shape context bar, preferring the donut tool.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
	public class DonutShapeToolContextBarItems : PieShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ShapeDonut;
		}
	}
}
