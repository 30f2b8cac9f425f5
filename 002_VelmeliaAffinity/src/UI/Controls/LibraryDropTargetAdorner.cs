/*
 * Draws the drop marker for the library list: either an insertion bar with a triangle at each end,
 * or a rounded outline around a whole group. OnRender decides between them. A dragged item with a
 * non-negative InsertIndex gets a bar before or after the container at that index. Otherwise the
 * target group's container is found, and it gets a horizontal bar when the drag has no source item
 * and an outline when it has one. Before or after is judged from the live cursor and kept in
 * InsertPos. The pen and triangle are built once in the static constructor and shared by all
 * instances.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Velmelia.Windows.DragDrop;
using System.Windows.Controls;
using Velmelia.Windows;


namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Adorns the drop target of a list view.
    /// </summary>
    /// <QualityBand>Experimental</QualityBand>
    public class LibraryDropTargetAdorner : DropTargetAdorner
    {
        /// <summary>
        /// Two-unit pen in the list-box highlight colour, used for the bars.
        /// </summary>
        private static readonly Pen m_Pen;

        /// <summary>
        /// Half-transparent copy of the highlight colour, used for the triangle fill and the group
        /// outline.
        /// </summary>
        private static readonly Brush m_Brush;

        /// <summary>
        /// Triangle whose tip is at (5,0) and whose base runs along x = 0 from -5 to 5, so it
        /// points along +x before rotation.
        /// </summary>
        private static readonly PathGeometry m_Triangle;


        /// <summary>
        /// Gets the insert position for the insert bar (or line). The default value is <see cref="Velmelia.Windows.DragDrop.RelativeInsertPosition.BeforeTargetItem"/>.
        /// </summary>
        public RelativeInsertPosition InsertPos { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryDropTargetAdorner"/> class.
        /// </summary>
        /// <param name="adornedElement">The adorned element.</param>
        public LibraryDropTargetAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        /// <summary>
        /// Reads the cursor in screen coordinates through Win32 and converts it with
        /// PointFromScreen, so the point returned is in the coordinates of relativeTo.
        /// </summary>
        public static Point CorrectGetPosition(Visual relativeTo)
        {
            // Need a custom implementation of GetPosition, because the build in one doesn't work for CollectionViewGroup.
            // Adderssed in .NET 4 with the change "CollectionViewGroup now derives from DispatcherObject (changing the thread-affinity and Dependency-Properties modification behavior)"
            Point mouse = Win32Methods.GetCursorPos();

            // Get mouse's position on the control / screen to effectively get the position within the CONTROL rather than window
            return relativeTo.PointFromScreen(new Point(mouse.X, mouse.Y));
        }

        /// <summary>
        /// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
        /// </summary>
        /// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            ItemsControl itemsControl = this.DropInfo.VisualTarget as ItemsControl;
            // Nothing is drawn unless the visual target is an ItemsControl and a target group is
            // set.
            if (itemsControl != null && this.DropInfo.TargetGroup != null)
            {
                UIElement element;
                ItemsControl targetItemContainer = itemsControl;
                if (this.DropInfo.VisualTargetItem != null)
                {
                    // When the item under the cursor belongs to a nested ItemsControl, such as a
                    // group's own list, that control's containers are the ones indexed below.
                    ItemsControl newTarget = ItemsControl.ItemsControlFromItemContainer(this.DropInfo.VisualTargetItem);
                    if (newTarget != null)
                    {
                        targetItemContainer = newTarget;
                    }
                }
                
                if (this.DropInfo.DragInfo != null && this.DropInfo.DragInfo.SourceItem != null && this.DropInfo.InsertIndex >= 0)
                {
                   
                    // InsertIndex can equal Items.Count when dropping after the last item; with 5
                    // items and index 5, container 4 is used.
                    int insertIndex = Math.Min(this.DropInfo.InsertIndex, (targetItemContainer.Items.Count - 1));
                    element = (UIElement)targetItemContainer.ItemContainerGenerator.ContainerFromIndex(insertIndex);
                    
                    // If no container exists for that index, nothing is drawn.
                    if (element != null)
                    {
                        // Bounds of the container in the adorned element's coordinates, which is
                        // where the bar is drawn.
                        Rect rect = new Rect(element.TranslatePoint(new Point(), this.AdornedElement), element.RenderSize);
                        Point point;
                        Point point2;
                        double angle = 0;
                        if (this.DropInfo.VisualTargetOrientation == System.Windows.Controls.Orientation.Vertical)
                        {
                            Point p = CorrectGetPosition(element);
                            // Only the cursor's position inside the element matters here: with a
                            // height of 20, y = 7 gives BeforeTargetItem and the bar sits at the
                            // top, while y = 14 puts it at the bottom.
                            this.InsertPos = (p.Y < (rect.Height / 2)) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;
                            double top = (this.InsertPos == RelativeInsertPosition.BeforeTargetItem) ? rect.Y : rect.Bottom;
                            point = new Point(rect.X, top);
                            point2 = new Point(rect.Right, top);
                        }
                        else
                        {
                            Point p = CorrectGetPosition(element);
                            this.InsertPos = (p.X < (rect.Width / 2)) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;
                            double left = (this.InsertPos == RelativeInsertPosition.BeforeTargetItem) ? rect.Left : rect.Right;
                            // The bar moves one container width further in two cases:
                            // left-to-right flow with the index past the last item (the clamped
                            // container is the last one), or right-to-left flow with any other
                            // index.
                            if (((this.DropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight) && (this.DropInfo.InsertIndex == targetItemContainer.Items.Count)) || ((this.DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft) && (this.DropInfo.InsertIndex != targetItemContainer.Items.Count)))
                            {
                                left += element.RenderSize.Width;
                            }
                            point = new Point(left, rect.Y);
                            point2 = new Point(left, rect.Bottom);
                            // A 90 degree turn points the triangles along the vertical bar.
                            angle = 90d;
                        }
                        drawingContext.DrawLine(m_Pen, point, point2);
                        this.DrawTriangle(drawingContext, point, angle);
                        // The end triangle is turned a further 180 degrees, so both tips point
                        // toward the middle of the bar.
                        this.DrawTriangle(drawingContext, point2, 180d + angle);
                        return;
                    }
                }
                else
                {
                    // Reached when there is no dragged item or InsertIndex is negative; the
                    // group's container is looked up in the outer ItemsControl.
                    element = itemsControl.ItemContainerGenerator.ContainerFromItem(this.DropInfo.TargetGroup) as FrameworkElement;
                    if (element != null)
                    {
                        Rect r2 = new Rect(element.TranslatePoint(new Point(), this.AdornedElement), element.RenderSize);

                        // A drag without a source item gets a horizontal bar above or below the
                        // group, whatever the list's orientation.
                        if (this.DropInfo.DragInfo.SourceItem == null)
                        {
                            double angle = 0;
                            Point p = CorrectGetPosition(element);
                            this.InsertPos = (p.Y < (r2.Height / 2)) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;
                            Point point1, point2;
                            double top = (this.InsertPos == RelativeInsertPosition.BeforeTargetItem) ? r2.Top : r2.Bottom;
                            point1 = new Point(r2.X, top);
                            point2 = new Point(r2.Right, top);
                            drawingContext.DrawLine(m_Pen, point1, point2);
                            this.DrawTriangle(drawingContext, point1, angle);
                            this.DrawTriangle(drawingContext, point2, 180d + angle);

                            return;
                        }
                        else
                        {
       
                            // A drag with a source item outlines the whole group instead; this pen
                            // is created on each render.
                            drawingContext.DrawRoundedRectangle(null, new Pen(m_Brush, 2), r2, 2, 2);
                     
                        }
                    }
                }
            }
        }

        private void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
        {
            // The translate is pushed first and the rotate second, so the triangle turns about its
            // own tip-base origin and is then moved to the point; the two Pops restore the
            // context.
            drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
            drawingContext.PushTransform(new RotateTransform(rotation));
            drawingContext.DrawGeometry(m_Brush, m_Pen, m_Triangle);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        static LibraryDropTargetAdorner()
        {
            // Runs once, before first use, and needs a running Application that can resolve this
            // key to a SolidColorBrush.
            SolidColorBrush b = Application.Current.FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;
            m_Pen = new Pen(b, 2);
            m_Pen.Freeze();

            Color color2 = b.Color;
            // Color is a struct, so setting alpha to 128 changes only this copy and leaves the
            // resource brush as it was.
            color2.A = 128;
            m_Brush = new SolidColorBrush(color2);

            // Both segments are made with isStroked false, so the triangle is filled with m_Brush
            // and the pen draws no outline around it.
            LineSegment segment = new LineSegment(new Point(0, -5), false);
            segment.Freeze();
            LineSegment segment2 = new LineSegment(new Point(0, 5), false);
            segment2.Freeze();
            PathFigure figure = new PathFigure()
                                    {
                                        StartPoint = new Point(5, 0)
                                    };
            figure.Segments.Add(segment);
            figure.Segments.Add(segment2);
            figure.Freeze();
            m_Triangle = new PathGeometry();
            m_Triangle.Figures.Add(figure);
            m_Triangle.Freeze();
        }
    }
}
