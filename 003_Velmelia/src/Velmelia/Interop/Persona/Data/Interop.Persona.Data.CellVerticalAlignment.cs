namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Specifies the alignment of a cell
    /// </summary>
    public enum CellVerticalAlignment
    {
        /// <summary>
        /// Explicit values keep the numbering fixed even if members are reordered.
        /// </summary>
        Top = 0,
        Centre = 1,
        Bottom = 2,
        Justify = 3
    };
}
