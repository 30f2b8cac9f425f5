namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The width and height of a studio object, each with its own unit.
    /// </summary>
    public struct SplitterLengths
    {
        public SplitterLengths(SplitterLength width, SplitterLength height)
        {
            Width = width;
            Height = height;
        }

        public SplitterLengths(double width, SplitterUnitType widthType, double height, SplitterUnitType heightType)
            : this(new SplitterLength(width, widthType), new SplitterLength(height, heightType))
        {
        }

        public SplitterLength Width { get; set; }

        public SplitterLength Height { get; set; }
    }
}
