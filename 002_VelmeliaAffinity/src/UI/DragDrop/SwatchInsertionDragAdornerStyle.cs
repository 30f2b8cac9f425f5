/*
 * Lists swatch insertion adorner styles; None is zero, followed by four sides.
 */
namespace Velmelia.Affinity.UI.DragDrop
{
    public enum SwatchInsertionDragAdornerStyle
    {
        None,
        Top,
        Bottom,
        Left,
        Right
    }
}
