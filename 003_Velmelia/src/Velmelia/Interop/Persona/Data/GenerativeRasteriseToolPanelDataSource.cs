namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the generative rasterise tool panel.
    /// </summary>
    public class GenerativeRasteriseToolPanelDataSource : ToolPanelDataSource
    {
        public GenerativeRasteriseToolPanelDataSource()
        {
        }
    }
}
