/*
 * Shape-tool context bar items that name the polygon shape tool as their preferred tool type.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    public class PolygonShapeToolContextBarItems : ShapeToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return Velmelia.Interop.Persona.ToolType.ShapePolygon;
        }
    }
}
