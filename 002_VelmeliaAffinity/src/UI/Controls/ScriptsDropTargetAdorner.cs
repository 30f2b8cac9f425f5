/*
 * Draws the insertion feedback while dragging over the scripts library list. For a script dragged
 * onto an item position, it compares the cursor with the target container's middle, stores the
 * side in InsertPos and draws a line with an inward triangle at each end. A dragged group gets the
 * same vertical test against the target group's container. A script dragged with a negative insert
 * index outlines the group instead. The pen, fill and triangle are built once in the static
 * constructor from the application's list highlight brush.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System;
using Velmelia.Windows;
using Velmelia.Windows.DragDrop;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.Controls
{
    public class ScriptsDropTargetAdorner : DropTargetAdorner
    {
        /// <summary>
        /// Shared by all instances: a 2-pixel pen in the highlight colour, a half-transparent fill
        /// and the arrow shape.
        /// </summary>
        private static readonly Pen m_Pen;
        private static readonly Brush m_Brush;
        private static readonly PathGeometry m_Triangle;

        /// <summary>
        /// The side chosen on the last render. It is set only when a line is drawn, so it keeps its
        /// old value when an outline or nothing is drawn.
        /// </summary>
        public RelativeInsertPosition InsertPos { get; private set; }

        /// <summary>Initializes a new instance of the <see cref="ScriptsDropTargetAdorner"/> class.</summary>
        /// <param name="adornedElement">The element being adorned.</param>
        public ScriptsDropTargetAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        /// <summary>
        /// Reads the screen cursor through Win32 and converts it to relativeTo's own coordinates.
        /// PointFromScreen throws if relativeTo is not connected to a presentation source.
        /// </summary>
        public static Point CorrectGetPosition(Visual relativeTo)
        {
            var point = Win32Methods.GetCursorPos();
            return relativeTo.PointFromScreen(new Point(point.X, point.Y));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn unless the visual target is an ItemsControl and the drop is over a
            // group.
            if (DropInfo.VisualTarget is ItemsControl visualTarget && DropInfo.TargetGroup != null)
            {
                UIElement element;
                var itemsControl = visualTarget;
                // The ItemsControl that generated the hovered container replaces the outer one, so
                // insert indexes and item counts refer to that control's items.
                if (DropInfo.VisualTargetItem != null)
                {
                    var owner = ItemsControl.ItemsControlFromItemContainer(DropInfo.VisualTargetItem);
                    if (owner != null)
                    {
                        itemsControl = owner;
                    }
                }
                if ((DropInfo.DragInfo != null) && (DropInfo.DragInfo.SourceItem != null) && (DropInfo.InsertIndex >= 0))
                {
                    // InsertIndex can equal the item count, so it is clamped to the last
                    // container. For example, 5 items and index 5 use container 4.
                    var containerIndex = Math.Min(DropInfo.InsertIndex, itemsControl.Items.Count - 1);
                    element = (UIElement)itemsControl.ItemContainerGenerator.ContainerFromIndex(containerIndex);
                    if (element != null)
                    {
                        // Bounds are in the adorned element's coordinates, where drawing happens.
                        // The cursor test uses element-local coordinates, which is fine because
                        // only the height or width is compared.
                        var bounds = new Rect(element.TranslatePoint(new Point(), AdornedElement), element.RenderSize);
                        double rotation = 0;
                        Point origin;
                        Point point;
                        if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
                        {
                            var pos = CorrectGetPosition(element);
                            // Above the middle means before. For a 40-pixel row, cursor y 15 gives
                            // BeforeTargetItem and a line on the top edge, while y 25 gives
                            // AfterTargetItem and a line on the bottom edge.
                            if (pos.Y < (bounds.Height / 2))
                            {
                                InsertPos = RelativeInsertPosition.BeforeTargetItem;
                            }
                            else
                            {
                                InsertPos = RelativeInsertPosition.AfterTargetItem;
                            }
                            double y = (InsertPos == RelativeInsertPosition.BeforeTargetItem) ? bounds.Y : bounds.Bottom;
                            origin = new Point(bounds.X, y);
                            point = new Point(bounds.Right, y);
                        }
                        else
                        {
                            var pos = CorrectGetPosition(element);
                            if (pos.X < (bounds.Width / 2))
                            {
                                InsertPos = RelativeInsertPosition.BeforeTargetItem;
                            }
                            else
                            {
                                InsertPos = RelativeInsertPosition.AfterTargetItem;
                            }
                            var x = (InsertPos == RelativeInsertPosition.BeforeTargetItem) ? bounds.Left : bounds.Right;
                            // In horizontal layouts the line shifts one element width to the right
                            // in two cases: dropping at the end in left-to-right flow, or at any
                            // other index in right-to-left flow.
                            if ((DropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight) && (DropInfo.InsertIndex == itemsControl.Items.Count))
                            {
                                x += element.RenderSize.Width;
                            }
                            else if ((DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft) && (DropInfo.InsertIndex != itemsControl.Items.Count))
                            {
                                x += element.RenderSize.Width;
                            }
                            origin = new Point(x, bounds.Y);
                            point = new Point(x, bounds.Bottom);
                            // Turning the triangles 90 degrees makes them point down at the top
                            // end and up at the bottom end of the vertical line.
                            rotation = 90;
                        }
                        drawingContext.DrawLine(m_Pen, origin, point);
                        DrawTriangle(drawingContext, origin, rotation);
                        DrawTriangle(drawingContext, point, 180 + rotation);
                        return;
                    }
                }
                else
                {
                    // The group's own container is looked up in the outer visual target, not in
                    // the nested control chosen above.
                    element = visualTarget.ItemContainerGenerator.ContainerFromItem(DropInfo.TargetGroup) as FrameworkElement;
                    if (element != null)
                    {
                        var rect = new Rect(element.TranslatePoint(new Point(), AdornedElement), element.RenderSize);
                        if (DropInfo.DragInfo.SourceItem == null) // Only do vertical insertion for group dragging, not for items dragging.
                        {

                            double rotation = 0;

                            var pos = CorrectGetPosition(element);
                            if (pos.Y < (rect.Height / 2))
                            {
                                InsertPos = RelativeInsertPosition.BeforeTargetItem;
                            }
                            else
                            {
                                InsertPos = RelativeInsertPosition.AfterTargetItem;
                            }
                            double y = (InsertPos == RelativeInsertPosition.BeforeTargetItem) ? rect.Top : rect.Bottom;
                            Point origin = new Point(rect.X, y);
                            Point point = new Point(rect.Right, y);

                            drawingContext.DrawLine(m_Pen, origin, point);
                            DrawTriangle(drawingContext, origin, rotation);
                            DrawTriangle(drawingContext, point, 180 + rotation);
                            return;
                        }
                        else
                        {
                            // Reached by a script dragged with a negative insert index. It
                            // outlines the whole group with a 2-pixel rounded rectangle and leaves
                            // InsertPos unchanged.
                            drawingContext.DrawRoundedRectangle(null, new Pen(m_Brush, 2), rect, 2, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the point, rotates about it and draws the shared triangle, whose tip is at
        /// (5,0), so 0 points right and 180 points left. The two Pops remove both transforms so
        /// later drawing is not shifted.
        /// </summary>
        private void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
        {
            drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
            drawingContext.PushTransform(new RotateTransform(rotation));
            drawingContext.DrawGeometry(m_Brush, m_Pen, m_Triangle);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        /// <summary>
        /// Runs once, on first use of the class. Application.Current must exist and the highlight
        /// resource must be a SolidColorBrush, or brush.Color throws. The fill copies that colour
        /// with alpha 128, about half opacity.
        /// </summary>
        static ScriptsDropTargetAdorner()
        {
            SolidColorBrush brush = Application.Current.FindResource(SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;
            m_Pen = new Pen(brush, 2);
            m_Pen.Freeze();

            Color brushColor = brush.Color;
            brushColor.A = 128;
            m_Brush = new SolidColorBrush(brushColor);

            // The segments are not stroked, so only the fill shows. The open figure fills as if
            // closed, giving an arrow 5 pixels deep and 10 tall.
            var triangleSegment1 = new LineSegment(new Point(0, -5), false);
            triangleSegment1.Freeze();

            var triangleSegment2 = new LineSegment(new Point(0, 5), false);
            triangleSegment2.Freeze();

            var triangleFigure = new PathFigure() { StartPoint = new Point(5, 0) };
            triangleFigure.Segments.Add(triangleSegment1);
            triangleFigure.Segments.Add(triangleSegment2);
            triangleFigure.Freeze();

            m_Triangle = new PathGeometry();
            m_Triangle.Figures.Add(triangleFigure);
            m_Triangle.Freeze();
        }
    }
}
