namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Vertical alignment, distribution and spacing operations applied to a selection.
    /// </summary>
    public enum VerticalTransform
    {
        /// <summary>
        /// Default is the first member, so an unset or zeroed value means no vertical operation.
        /// </summary>
        Default,
        AlignTop,
        AlignVert,
        AlignBottom,
        DistributeTop,
        DistributeVert,
        DistributeBottom,
        SpaceVert,
        ReorderVert
    }
}
