namespace Velmelia.Interop.Persona.Shims
{
    /// <summary>
    /// The edges of the selected table cells that the table tool acts on: one edge, or a
    /// combination of edges.
    /// </summary>
    public enum TableEdgeSelector
    {
        TableEdge_None,
        TableEdge_Left,
        TableEdge_Right,
        TableEdge_LeftRight,
        TableEdge_MiddleVertical,
        TableEdge_Top,
        TableEdge_Bottom,
        TableEdge_LeftMiddleRight,
        TableEdge_MiddleHorizontal,
        TableEdge_TopBottom,
        TableEdge_LeftRightTopBottom,
        TableEdge_MiddleMiddle,
        TableEdge_TopMiddleBottom,
        TableEdge_All
    }
}
