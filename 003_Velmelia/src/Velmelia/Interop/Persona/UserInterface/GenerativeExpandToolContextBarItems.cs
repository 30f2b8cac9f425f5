namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Stores context bar items related to the Generative expand tool
    /// </summary>
    public class GenerativeExpandToolContextBarItems : RasterCropToolContextBarItems
    {
        /// <summary>
        /// Get the tool type that this generative expand context bar items relates to
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // Reuses every raster crop item, including the model picker and image count, under its
            // own tool type.
            return ToolType.GenerativeExpand;
        }
    }
}
