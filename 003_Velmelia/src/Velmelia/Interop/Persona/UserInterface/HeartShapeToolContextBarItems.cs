/*
 * Context bar items that name the heart shape tool as their preferred tool.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
	public class HeartShapeToolContextBarItems : ShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ShapeHeart;
		}
	}
}
