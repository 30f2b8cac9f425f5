namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Context bar items for the cloud shape; only the preferred tool type differs from the base.
    /// </summary>
    public class CloudShapeToolContextBarItems : ShapeToolContextBarItems
    {
        /// <summary>
        /// Gets the type of tool which is preferred for handing the type of tool panel described by these context
        /// bar items.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // Must match the cloud shape tool so this panel selects that tool when it is shown.
            return ToolType.ShapeCloud;
        }
    }
}
