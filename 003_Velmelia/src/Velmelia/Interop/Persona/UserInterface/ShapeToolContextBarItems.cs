/*
 * Context-bar item sets for three shape tools, each a ShapeToolContextBarItems subclass that names
 * its tool through GetPreferredToolType; two also override CreateItem, but only to forward to the
 * base, so every item is built the same way the base class builds it.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// The menu items presented in the context bar when the rounded rectangle tool is enabled
    /// </summary>
    public class RoundedRectangleShapeToolContextBarItems : ShapeToolContextBarItems
    {
        /// <summary>
        /// Returns a constant, so the preferred tool never depends on state.
        /// </summary>
        public override ToolType GetPreferredToolType() { return ToolType.ShapeRoundedRectangle; }
        internal override ContextBarItem CreateItem(Affinity.ContextToolbarItem toolbarItem)
        {
            return base.CreateItem(toolbarItem);
        }
    }

    public class SegmentShapeToolContextBarItems : ShapeToolContextBarItems
    {
        public override ToolType GetPreferredToolType() { return ToolType.ShapeSegment; }
    }

    public class ShapeNodeToolContextBarItems : ShapeToolContextBarItems
    {
        public override ToolType GetPreferredToolType() { return ToolType.ShapeNode; }
        internal override ContextBarItem CreateItem(Affinity.ContextToolbarItem toolbarItem)
        {
            return base.CreateItem(toolbarItem);
        }
    }
}
