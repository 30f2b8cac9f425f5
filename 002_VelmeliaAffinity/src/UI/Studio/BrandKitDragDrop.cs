/*
 * Turns any element into a drag source for the brand kit image item in its DataContext, through
 * the IsDragSource attached property. Setting the property to true hooks the element's preview
 * mouse and feedback events, and setting it to false unhooks them. A left press records the start
 * point. Once the mouse has moved past the system drag distance, a WPF drag-drop starts with the
 * item as its data. While the drag runs, a half-transparent copy of the element sits in a topmost,
 * click-through window that follows the cursor. All state is held in static fields, so every
 * element using the property shares one pending drag and one feedback window.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Velmelia.Affinity.UI.Studio
{
   public static class BrandKitDragDrop
   {
      /// <summary>
      /// Win32 extended window styles; together they make the feedback window layered and let mouse
      /// input pass through it to whatever lies beneath.
      /// </summary>
      private const int WS_EX_LAYERED = 0x00080000;
      private const int WS_EX_TRANSPARENT = 0x00000020;

      public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(BrandKitDragDrop), new UIPropertyMetadata(false, IsDragSourceChanged));

      /// <summary>
      /// True only between a left press and the start of a drag. EndDrag clears it, so later moves
      /// do nothing until the next press.
      /// </summary>
      private static bool _waitingForDrag = true;
      /// <summary>
      /// The press position, relative to the element that was pressed; mouse moves are measured
      /// against it in that element's coordinates.
      /// </summary>
      private static Point _mouseDownPoint = default(Point);
      /// <summary>
      /// Non-null only while drag feedback is on screen; IsDragging relies on this.
      /// </summary>
      private static Window _dragdropWindow = null;

      public static bool GetIsDragSource(UIElement target)
      {
         return (bool)target.GetValue(IsDragSourceProperty);
      }

      public static void SetIsDragSource(UIElement target, bool value)
      {
         target.SetValue(IsDragSourceProperty, value);
      }

      private static void IsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         UIElement element = (UIElement)d;
         if ((bool)e.NewValue)
         {
            element.PreviewMouseLeftButtonDown += DragSource_PreviewMouseLeftButtonDown;
            element.PreviewMouseLeftButtonUp += DragSource_PreviewMouseLeftButtonUp;
            element.PreviewMouseMove += DragSource_PreviewMouseMove;
            element.PreviewGiveFeedback += DragSource_GiveFeedback;
         }
         else
         {
            element.PreviewMouseLeftButtonDown -= DragSource_PreviewMouseLeftButtonDown;
            element.PreviewMouseLeftButtonUp -= DragSource_PreviewMouseLeftButtonUp;
            element.PreviewMouseMove -= DragSource_PreviewMouseMove;
            element.PreviewGiveFeedback -= DragSource_GiveFeedback;
         }
      }

      private static void DragSource_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         InitDrag(sender as DependencyObject, e);
      }

      private static void DragSource_PreviewMouseMove(object sender, MouseEventArgs e)
      {
         // Once a drag has started or been ended, further moves are ignored until InitDrag runs
         // again.
         if (!_waitingForDrag)
            return;

         if (e.LeftButton == MouseButtonState.Pressed)
         {
            double deltaX = Math.Abs(e.GetPosition((IInputElement)sender).X - _mouseDownPoint.X);
            double deltaY = Math.Abs(e.GetPosition((IInputElement)sender).Y - _mouseDownPoint.Y);
            // Either axis alone is enough. With a horizontal threshold of 4, a move of 3 pixels
            // across and 1 down does not start a drag, but a move of 4 across does.
            bool movedFarEnough = deltaX >= SystemParameters.MinimumHorizontalDragDistance || deltaY >= SystemParameters.MinimumVerticalDragDistance;
            if (movedFarEnough)
            {
               BeginDrag(sender);
               e.Handled = true;
            }
         }
         else
         {
            // The button was released without a button-up reaching this element, so the pending
            // drag is dropped.
            EndDrag();
         }
      }

      private static void DragSource_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
      {
         if (IsDragging)
         {
            EndDrag();
         }
      }

      private static void DragSource_GiveFeedback(object sender, GiveFeedbackEventArgs e)
      {
         // Runs repeatedly during DoDragDrop and keeps the feedback window centred on the cursor,
         // while the standard drag cursors stay in use.
         UpdateDragFeedback(_dragdropWindow.RenderSize);
         e.UseDefaultCursors = true;
         e.Handled = true;
      }

      private static bool IsDragging => _dragdropWindow != null;

      private static void InitDrag(DependencyObject d, MouseButtonEventArgs e)
      {
         _waitingForDrag = true;
         _mouseDownPoint = e.GetPosition((IInputElement)d);
      }

      private static void BeginDrag(object sender)
      {
         _waitingForDrag = false;

         // The dragged data is the element's DataContext, read as a BrandKitImageItem.
         BrandKitImageItem item = (sender as FrameworkElement).DataContext as BrandKitImageItem;
         // An item with an empty Id starts no drag, but EndDrag below still clears the pending
         // state.
         if (!string.IsNullOrEmpty(item.Id))
         {
            SetupDragFeedback(sender as UIElement);
            DataObject dataObject = new DataObject(Velmelia.Windows.DragDrop.DragDrop.DataFormat.Name, item);
            // DoDragDrop does not return until the drop or cancel has finished, so the EndDrag
            // that follows runs after the whole drag is over.
            System.Windows.DragDrop.DoDragDrop(sender as DependencyObject, dataObject, DragDropEffects.Copy | DragDropEffects.Move);
         }

         EndDrag();
      }

      private static void EndDrag()
      {
         CleanupDragFeedback();
         _waitingForDrag = false;
      }

      private static void SetupDragFeedback(UIElement visualSource)
      {
         _dragdropWindow = new Window();
         _dragdropWindow.WindowStyle = WindowStyle.None;
         _dragdropWindow.AllowsTransparency = true;
         _dragdropWindow.AllowDrop = false;
         _dragdropWindow.Background = null;
         _dragdropWindow.ShowActivated = false;
         _dragdropWindow.IsHitTestVisible = false;
         _dragdropWindow.SizeToContent = SizeToContent.WidthAndHeight;
         _dragdropWindow.Topmost = true;
         _dragdropWindow.ShowInTaskbar = false;

         // The window handle exists only once the source is initialized, so the extended styles
         // are added here.
         _dragdropWindow.SourceInitialized += (object sender, EventArgs args) =>
         {
            PresentationSource source = PresentationSource.FromVisual(_dragdropWindow);
            IntPtr handle = ((HwndSource)source).Handle;
            int exStyle = Win32Methods.GetWindowLong(handle, Win32Methods.GWL.GWL_EXSTYLE);
            Win32Methods.SetWindowLong(handle, Win32Methods.GWL.GWL_EXSTYLE, exStyle | WS_EX_LAYERED | WS_EX_TRANSPARENT);
         };

         Rectangle rectangle = new Rectangle();
         rectangle.Width = ((FrameworkElement)visualSource).ActualWidth;
         rectangle.Height = ((FrameworkElement)visualSource).ActualHeight;
         // A VisualBrush mirrors the live element at its current size, shown at half opacity.
         rectangle.Fill = new VisualBrush(visualSource);
         rectangle.Opacity = 0.5;

         _dragdropWindow.Content = rectangle;

         // The window is positioned before Show so that it first appears under the cursor rather
         // than at a default spot.
         UpdateDragFeedback(new Size(rectangle.Width, rectangle.Height));
         _dragdropWindow.Show();
      }

      private static void CleanupDragFeedback()
      {
         if (_dragdropWindow != null)
         {
            _dragdropWindow.Close();
            _dragdropWindow = null;
         }
      }

      private static void UpdateDragFeedback(Size adornedElementSize)
      {
         if (_dragdropWindow != null)
         {
            Point cursorPosition = Win32Methods.GetCursorPos();
            // GetCursorPos gives device pixels, so the logical element size is converted with the
            // window's DPI before the centring offset is applied.
            Size deviceSize = Win32Dpi.LogicalSizeToDevice(adornedElementSize, Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(_dragdropWindow)));
            // The offset is half the converted size. For a converted size of 150 by 60 with the
            // cursor at (500, 300), the window's top-left lands at (425, 270).
            cursorPosition.Offset(-deviceSize.Width * 0.5, -deviceSize.Height * 0.5);
            Win32Dpi.SetDeviceLeft(_dragdropWindow, cursorPosition.X);
            Win32Dpi.SetDeviceTop(_dragdropWindow, cursorPosition.Y);
         }
      }
   }
}
