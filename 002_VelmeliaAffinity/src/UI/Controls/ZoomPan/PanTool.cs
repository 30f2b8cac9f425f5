namespace Velmelia.Affinity.UI.Controls.ZoomPan
{
    /// <summary>
    /// Drags the view with any mouse button; the dragging of the base tool.
    /// </summary>
    public class PanTool : Tool
    {
    }
}
