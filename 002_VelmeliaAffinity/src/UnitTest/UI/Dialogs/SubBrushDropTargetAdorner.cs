using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Windows.DragDrop;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   public class SubBrushDropTargetAdorner : DropTargetAdorner
   {
      private static readonly Pen m_Pen;
      private static readonly PathGeometry m_Triangle;

      public RelativeInsertPosition InsertPos
      {
         get; private set;
      }

      public SubBrushDropTargetAdorner(UIElement adornedElement) : base(adornedElement)
      {
      }

      protected override void OnRender(DrawingContext drawingContext)
      {
         if (DropInfo.VisualTarget is ItemsControl itemsControl)
         {
            var itemsControlForLine = itemsControl;
            if (DropInfo.VisualTargetItem != null)
            {
               var parentItemsControl =
                  ItemsControl.ItemsControlFromItemContainer(DropInfo.VisualTargetItem);
               if (parentItemsControl != null)
               {
                  itemsControlForLine = parentItemsControl;
               }
            }
            if (DropInfo.DragInfo != null && DropInfo.DragInfo.SourceItem != null &&
               DropInfo.InsertIndex >= 0 && DropInfo.InsertIndex < itemsControlForLine.Items.Count)
            {
               var container = (UIElement)itemsControlForLine.ItemContainerGenerator.ContainerFromIndex(DropInfo.InsertIndex);
               if (container != null)
               {
                  var containerBounds = new Rect(container.TranslatePoint(new Point(), AdornedElement), container.RenderSize);
                  Point lineStart, lineEnd;
                  double angle = 0;
                  if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
                  {
                     var point = Mouse.GetPosition(container);
                     InsertPos = (point.Y < containerBounds.Height / 2)
                        ? RelativeInsertPosition.BeforeTargetItem
                        : RelativeInsertPosition.AfterTargetItem;
                     var lineY = (InsertPos == RelativeInsertPosition.BeforeTargetItem)
                        ? containerBounds.Y 
                        : containerBounds.Bottom; 
                     lineStart = new Point(containerBounds.X, lineY);
                     lineEnd = new Point(containerBounds.Right, lineY);
                  }
                  else
                  {
                     var point = Mouse.GetPosition(container);
                     InsertPos = (point.X < containerBounds.Width / 2)
                        ? RelativeInsertPosition.BeforeTargetItem
                        : RelativeInsertPosition.AfterTargetItem;
                     var lineX = (InsertPos == RelativeInsertPosition.BeforeTargetItem)
                        ? containerBounds.Left
                        : containerBounds.Right;
                     if(DropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight
                        && DropInfo.InsertIndex == itemsControlForLine.Items.Count)
                     {
                        lineX += container.RenderSize.Width;
                     }
                     else if(DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft
                        && DropInfo.InsertIndex != itemsControlForLine.Items.Count)
                     {
                        lineX += container.RenderSize.Width;
                     }
                     lineStart = new Point(lineX, containerBounds.Y);
                     lineEnd = new Point(lineX, containerBounds.Bottom);
                     angle = 90;
                  }
                  drawingContext.DrawLine(m_Pen, lineStart, lineEnd);
                  DrawTriangle(drawingContext, lineStart, angle);
                  DrawTriangle(drawingContext, lineEnd, 180 + angle);
               }
            }
         }
      }

      private void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
      {
         drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
         drawingContext.PushTransform(new RotateTransform(rotation));
         drawingContext.DrawGeometry(m_Pen.Brush, null, m_Triangle);
         drawingContext.Pop();
         drawingContext.Pop();
      }

      static SubBrushDropTargetAdorner()
      {
         m_Pen = new Pen(Brushes.Gray, 2);
         m_Pen.Freeze();

         var seg1 = new LineSegment(new Point(0, -5), false);
         seg1.Freeze();

         var seg2 = new LineSegment(new Point(0, 5), false);
         seg2.Freeze();

         var figure = new PathFigure();
         figure.StartPoint = new Point(5, 0);
         figure.Segments.Add(seg1);
         figure.Segments.Add(seg2);
         figure.Freeze();

         m_Triangle = new PathGeometry();
         m_Triangle.Figures.Add(figure);
         m_Triangle.Freeze();
      }
   }
}
