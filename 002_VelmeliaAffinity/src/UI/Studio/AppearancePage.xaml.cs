/*
 * Hosts a page that lazily creates its data source from the running application and connects it
 * only while the page is visible. The page supplies custom drag and drop handlers. The drop
 * handler turns a drop into a before-or-after placement relative to the target item and passes it
 * to the data source. The adorner draws the insertion marker: a gray line with an inward-pointing
 * triangle at each end, placed over the container at the insert index.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for AppearancePage.xaml
    /// </summary>
    public partial class AppearancePage : Border
    {
        public AppearancePageDataSource DataSource
        {
            get
            {
                // The data source is created on first read, using the application as the service
                // provider. DataContext must be null or an AppearancePageDataSource, because any
                // other value makes the cast below throw.
                if (DataContext == null)
                    DataContext = new AppearancePageDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);

                return (AppearancePageDataSource)DataContext;
            }
        }


        /// <summary>
        /// Each read returns a new handler instance, and the page keeps no state in it.
        /// </summary>
        public DefaultDragHandler DefaultDragHandler
        {
            get
            {
                return new DefaultAppearanceDragHandler();
            }
        }


        /// <summary>
        /// Reading this also reads DataSource, so it can create the data context as a side effect.
        /// The handler keeps that data source as its drop owner.
        /// </summary>
        public DefaultDropHandler DefaultDropHandler
        {
            get
            {
                return new DefaultAppearanceDropHandler(DataSource);
            }
        }


        public AppearancePage()
        {
            InitializeComponent();

            IsVisibleChanged += AppearancePage_IsVisibleChanged;
        }

        /// <summary>
        /// Connect runs on every show and Disconnect on every hide, so the data source may be
        /// connected and disconnected many times during the page's life.
        /// </summary>
        void AppearancePage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                DataSource.Connect();
            }
            else
            {
                DataSource.Disconnect();
            }
        }
    }

    #region Dragging/Dropping

    public class DefaultAppearanceDragHandler : DefaultDragHandler
    {
        public override bool IsExternal => false;
        public override bool IsLiveInsert => false;
    }

    public class DefaultAppearanceDropHandler : DefaultDropHandler
    {
        private readonly IDragDropDataSource m_owner;

        public DefaultAppearanceDropHandler(IDragDropDataSource owner)
        {
            m_owner = owner;
        }

        public override int Drop(IDropInfo dropInfo)
        {
            // A drop with no dragged item, or with an insert index of -1, is ignored.
            if (dropInfo.DragInfo.SourceItem != null && dropInfo.InsertIndex != -1)
            {
                // Any position other than AfterTargetItem, including BeforeTargetItem, is passed
                // on as "before".
                bool after = dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem;
                m_owner.DropItem(dropInfo.DragInfo.SourceItem, null, dropInfo.TargetItem, after, false);
            }

            return -1;
        }

        public override void DragOver(IDropInfo dropInfo)
        {
            // Drop feedback comes only from the adorner type set here. The adorner decides before
            // or after from the mouse position.
            dropInfo.DropTargetAdorner = typeof(AppearanceDropTargetAdorner);
        }
    }

    public class AppearanceDropTargetAdorner : DropTargetAdorner
    {
        private static readonly System.Windows.Media.Pen m_Pen;
        private static readonly System.Windows.Media.PathGeometry m_Triangle;

        public RelativeInsertPosition InsertPos { get; private set; }

        public AppearanceDropTargetAdorner(UIElement adornedElement) : base(adornedElement)
        {
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // Nothing is drawn unless the visual target is an ItemsControl.
            ItemsControl itemsControl = DropInfo.VisualTarget as ItemsControl;
            if (itemsControl != null)
            {
                UIElement container;
                // When the hovered container belongs to a nested ItemsControl, that control owns
                // the item index and count used below.
                ItemsControl itemsOwner = itemsControl;
                if (DropInfo.VisualTargetItem != null)
                {
                    ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(DropInfo.VisualTargetItem);
                    if (owner != null)
                    {
                        itemsOwner = owner;
                    }
                }
                // The index must be within 0 to Count - 1, so a container can be looked up. The
                // container is null if it has not been generated, for example when the list is
                // virtualised.
                if (((DropInfo.DragInfo != null) && (DropInfo.DragInfo.SourceItem != null)) && ((DropInfo.InsertIndex >= 0) && (DropInfo.InsertIndex < itemsOwner.Items.Count)))
                {
                    container = (UIElement)itemsOwner.ItemContainerGenerator.ContainerFromIndex(DropInfo.InsertIndex);
                    if (container != null)
                    {
                        // The container's bounds are translated into the adorned element's
                        // coordinates, so the line lines up with it on screen.
                        Rect rect = new Rect(container.TranslatePoint(new Point(0.0, 0.0), AdornedElement), container.RenderSize);
                        double degrees = 0.0;
                        Point p1;
                        Point p2;
                        if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
                        {
                            // The container is split at half its height. For a height of 40 and a
                            // mouse Y of 15, 15 < 20 gives BeforeTargetItem, and the line is drawn
                            // along the top edge.
                            this.InsertPos = (System.Windows.Input.Mouse.GetPosition(container).Y < (rect.Height / 2.0)) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;
                            double y = (this.InsertPos == RelativeInsertPosition.BeforeTargetItem) ? rect.Y : rect.Bottom;
                            p1 = new Point(rect.X, y);
                            p2 = new Point(rect.Right, y);
                        }
                        else
                        {
                            this.InsertPos = (System.Windows.Input.Mouse.GetPosition(container).X < (rect.Width / 2.0)) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;
                            double x = (this.InsertPos == RelativeInsertPosition.BeforeTargetItem) ? rect.Left : rect.Right;
                            // In the horizontal case the x position moves by a full container
                            // width under the flow direction and index conditions below.
                            if (((DropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight) && (DropInfo.InsertIndex == itemsOwner.Items.Count)) || ((DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft) && (DropInfo.InsertIndex != itemsOwner.Items.Count)))
                            {
                                x += container.RenderSize.Width;
                            }
                            p1 = new Point(x, rect.Y);
                            p2 = new Point(x, rect.Bottom);
                            // A 90 degree turn makes the end triangles point down the vertical
                            // marker instead of along a horizontal one.
                            degrees = 90.0;
                        }
                        drawingContext.DrawLine(m_Pen, p1, p2);
                        // With no rotation the triangle tip points toward +x. The second triangle
                        // turns an extra 180 degrees, so both tips point inward along the line.
                        DrawTriangle(drawingContext, p1, degrees);
                        DrawTriangle(drawingContext, p2, 180.0 + degrees);
                    }
                }
            }
        }

        /// <summary>
        /// The translation is pushed first, so the rotation turns the triangle about its base
        /// midpoint at the origin. The two pops match the two pushes.
        /// </summary>
        private void DrawTriangle(System.Windows.Media.DrawingContext drawingContext, Point origin, double rotation)
        {
            drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(origin.X, origin.Y));
            drawingContext.PushTransform(new System.Windows.Media.RotateTransform(rotation));
            drawingContext.DrawGeometry(m_Pen.Brush, null, m_Triangle);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        /// <summary>
        /// The shared pen and geometry are frozen, which makes them read-only and lets every
        /// adorner instance reuse them.
        /// </summary>
        static AppearanceDropTargetAdorner()
        {
            m_Pen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Gray, 2.0);
            m_Pen.Freeze();
            // The segments are unstroked. The triangle, with its base on x = 0 from -5 to 5 and
            // its tip at (5, 0), is only filled with the pen's brush.
            System.Windows.Media.LineSegment item = new System.Windows.Media.LineSegment(new Point(0.0, -5.0), false);
            item.Freeze();
            System.Windows.Media.LineSegment segment2 = new System.Windows.Media.LineSegment(new Point(0.0, 5.0), false);
            segment2.Freeze();
            System.Windows.Media.PathFigure figure = new System.Windows.Media.PathFigure();
            figure.StartPoint = new Point(5.0, 0.0);
            figure.Segments.Add(item);
            figure.Segments.Add(segment2);
            figure.Freeze();
            m_Triangle = new System.Windows.Media.PathGeometry();
            m_Triangle.Figures.Add(figure);
            m_Triangle.Freeze();
        }
    }

    #endregion
}
