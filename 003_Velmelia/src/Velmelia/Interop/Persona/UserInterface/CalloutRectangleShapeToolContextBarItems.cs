namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Context bar items for the callout rectangle shape; only the preferred tool type differs from
    /// the base.
    /// </summary>
    public class CalloutRectangleShapeToolContextBarItems : ShapeToolContextBarItems
    {
        /// <summary>
        /// Gets the type of tool which is preferred for handing the type of tool panel described by these context
        /// bar items.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // The rectangle callout maps to the rounded rectangle callout tool, so the names do
            // not match one to one.
            return ToolType.ShapeCalloutRoundRect;
        }
    }
}
