namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the refine selection tool panel.
    /// </summary>
    public class RefineSelectionToolPanelDataSource : ToolPanelDataSource
    {
        public RefineSelectionToolPanelDataSource()
        {
        }
    }
}
