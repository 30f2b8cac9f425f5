namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Context bar items for the callout ellipse shape; only the preferred tool type differs from
    /// the base.
    /// </summary>
    public class CalloutEllipseShapeToolContextBarItems : ShapeToolContextBarItems
    {
        /// <summary>
        /// Gets the type of tool which is preferred for handing the type of tool panel described by these context
        /// bar items.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // Must stay in step with the tool that owns this panel, or a different shape tool is
            // picked for it.
            return ToolType.ShapeCalloutEllipse;
        }
    }
}
