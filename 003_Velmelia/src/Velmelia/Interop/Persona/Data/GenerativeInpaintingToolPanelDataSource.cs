namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the generative inpainting tool panel.
    /// </summary>
    public class GenerativeInpaintingToolPanelDataSource : ToolPanelDataSource
    {
        public GenerativeInpaintingToolPanelDataSource()
        {
        }
    }
}
