/*
 * Shape tool context bar items whose only change is to prefer the trapezoid shape tool type.
 */
namespace Velmelia.Interop.Persona.UserInterface {
    public class TrapezoidShapeToolContextBarItems : ShapeToolContextBarItems {
        public override ToolType GetPreferredToolType() {
            return ToolType.ShapeTrapezoid;
        }
    }
}
