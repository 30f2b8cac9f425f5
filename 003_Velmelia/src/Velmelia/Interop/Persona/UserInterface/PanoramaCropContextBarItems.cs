namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Stores context bar items related to the panorama crop tool
    /// </summary>
    public class PanoramaCropContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Get the tool type that this panorama crop context bar items relates to
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // The panorama crop bar reuses the panorama tool items and only changes the tool type
            // it reports.
            return ToolType.PanoramaCrop;
        }
    }
}
