namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// Where an object is docked or pinned against its target: one of the eight edges and
    /// corners, filling it, or nowhere (floating).
    /// </summary>
    public enum DockDirection
    {
        None,
        TopLeft,
        Top,
        TopRight,
        Left,
        Fill,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }
}
