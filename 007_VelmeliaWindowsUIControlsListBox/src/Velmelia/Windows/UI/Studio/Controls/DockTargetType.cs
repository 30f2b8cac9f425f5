namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// What part of a dock target offers a place: its eight edges and corners (Whole), or its
    /// whole area to fill (Base, Content, Column).
    /// </summary>
    public enum DockTargetType
    {
        Base,
        Content,
        Column,
        Whole
    }
}
