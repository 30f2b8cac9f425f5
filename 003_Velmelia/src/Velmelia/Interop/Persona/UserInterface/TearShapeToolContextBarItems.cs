/*
 * Shape tool context bar that reports ShapeTear as its preferred tool type and inherits everything
 * else from ShapeToolContextBarItems.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class TearShapeToolContextBarItems : ShapeToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.ShapeTear;
        }
    }
}
