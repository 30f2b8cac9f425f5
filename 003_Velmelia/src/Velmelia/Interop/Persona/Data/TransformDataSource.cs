using System.Windows;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the transform panel: the anchor of a transform and where it sits on a
    /// box.
    /// </summary>
    public partial class TransformDataSource : DataSource
    {
        /// <summary>
        /// The point of the rect that the anchor names: a corner, the middle of a side, or the
        /// centre. None names no point of its own and gives the centre.
        /// </summary>
        public static Point GetAnchorPointFromRect(SpatialAnchorType anchor, Rect rect)
        {
            double centreX = rect.Left + rect.Width / 2;
            double centreY = rect.Top + rect.Height / 2;

            switch (anchor)
            {
                case SpatialAnchorType.TopLeft:
                    return new Point(rect.Left, rect.Top);
                case SpatialAnchorType.CenterLeft:
                    return new Point(rect.Left, centreY);
                case SpatialAnchorType.BottomLeft:
                    return new Point(rect.Left, rect.Bottom);
                case SpatialAnchorType.TopCenter:
                    return new Point(centreX, rect.Top);
                case SpatialAnchorType.BottomCenter:
                    return new Point(centreX, rect.Bottom);
                case SpatialAnchorType.TopRight:
                    return new Point(rect.Right, rect.Top);
                case SpatialAnchorType.CenterRight:
                    return new Point(rect.Right, centreY);
                case SpatialAnchorType.BottomRight:
                    return new Point(rect.Right, rect.Bottom);
                default:
                    return new Point(centreX, centreY);
            }
        }
    }
}
