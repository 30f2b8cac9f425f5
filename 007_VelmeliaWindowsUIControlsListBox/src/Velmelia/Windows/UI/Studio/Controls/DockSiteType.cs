namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// What a dock site takes, so that a dragged window only docks where its kind may go.
    /// </summary>
    public enum DockSiteType
    {
        None,
        ToolPanel
    }
}
