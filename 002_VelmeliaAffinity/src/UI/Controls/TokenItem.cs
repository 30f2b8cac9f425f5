/*
 * Makes a content control draggable. A left press records the pointer position, and moving past
 * the system drag distance starts a WPF drag-and-drop that carries the DataContext. While the drag
 * runs, a half-transparent image of the control follows the cursor in a borderless topmost window.
 * The mouse handlers share _waitingForDrag, _mouseDownPoint and _dragdropWindow, and IsDragging is
 * true exactly while the feedback window exists. TokenId, TokenKey and CanDelete are exposed as
 * dependency properties.
 */
using Velmelia.Windows.UI;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Velmelia.Affinity.UI.Controls
{
    public class TokenItem : ContentControl
    {
        static TokenItem() 
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TokenItem), new FrameworkPropertyMetadata(typeof(TokenItem)));
        }

        public static readonly DependencyProperty TokenIdProperty =
            DependencyProperty.Register("TokenId", typeof(Guid), typeof(TokenItem), new UIPropertyMetadata(Guid.Empty));
        public Guid TokenId
        {
            get { return (Guid)GetValue(TokenIdProperty); }
            set { SetValue(TokenIdProperty, value); }
        }

        public static readonly DependencyProperty TokenKeyProperty =
            DependencyProperty.Register("TokenKey", typeof(string), typeof(TokenItem), new UIPropertyMetadata(null));
        public string TokenKey
        {
            get { return (string)GetValue(TokenKeyProperty); }
            set { SetValue(TokenKeyProperty, value); }
        }

        public static readonly DependencyProperty CanDeleteProperty =
            DependencyProperty.Register("CanDelete", typeof(bool), typeof(TokenItem), new UIPropertyMetadata(true));
        public bool CanDelete
        {
            get { return (bool)GetValue(CanDeleteProperty); }
            set { SetValue(CanDeleteProperty, value); }
        }
        
        /// <summary>
        /// The tunneling preview event arms the drag before child elements see the press, and the
        /// base call lets normal click handling continue.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            InitDrag(e.OriginalSource as DependencyObject, e);
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (_waitingForDrag)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Distances are measured in this control's coordinates from the press point.
                    // For example, with a minimum horizontal distance of 4, moving from X 10 to X
                    // 14 reaches the threshold even if Y does not change.
                    double horzDiff = Math.Abs(e.GetPosition(this).X - _mouseDownPoint.X);
                    double vertDiff = Math.Abs(e.GetPosition(this).Y - _mouseDownPoint.Y);
                    bool thresholdReached = ((horzDiff >= SystemParameters.MinimumHorizontalDragDistance)
                                             || (vertDiff >= SystemParameters.MinimumVerticalDragDistance));
                    if (thresholdReached)
                    {
                        BeginDrag();
                        // BeginDrag returns only after DoDragDrop finishes, so this marks the move
                        // as handled once the whole drag is over.
                        e.Handled = true;
                    }
                }
                else
                {
                    // The button was released before the threshold was reached, so the pending
                    // drag is dropped and no window exists to close.
                    EndDrag();
                }
            }

            base.OnPreviewMouseMove(e);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // BeginDrag already calls EndDrag after DoDragDrop returns; this covers a release
            // while the feedback window still exists.
            if (IsDragging)
            {
                EndDrag();
            }

            base.OnMouseLeftButtonUp(e);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            // WPF raises GiveFeedback on the drag source repeatedly during the drag, so the window
            // tracks the cursor here.
            UpdateDragFeedback();
            e.Handled = true;
        }

        bool IsDragging => _dragdropWindow is not null;

        void InitDrag(DependencyObject d, MouseButtonEventArgs e)
        {
            _waitingForDrag = true;
            _mouseDownPoint = e.GetPosition(this);
        }

        void BeginDrag()
        {
            _waitingForDrag = false;

            SetupDragFeedback();

            // The payload is the DataContext rather than the control, so drop targets receive the
            // bound item.
            DataObject dataObject = new DataObject(DataContext);

            // Blocks until the drop completes or is cancelled, so the EndDrag below runs once the
            // operation is over.
            System.Windows.DragDrop.DoDragDrop(this, dataObject, DragDropEffects.Copy | DragDropEffects.Move);

            EndDrag();
        }

        void EndDrag()
        {
            CleanupDragFeedback();
            _waitingForDrag = false;
        }

        void SetupDragFeedback()
        {
            // A new feedback window is built for every drag, and CleanupDragFeedback closes and
            // discards it.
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

            // Hack: make the window click-through in case it overlaps with a Affinity popup.
            _dragdropWindow.SourceInitialized += (sender, args) => {
                // SourceInitialized is the first point at which the window's HWND exists, so the
                // extended style is read and extended here, before Show makes the window visible.
                var presentationSource = PresentationSource.FromVisual(_dragdropWindow);
                var hwnd = ((System.Windows.Interop.HwndSource)presentationSource).Handle;
                int extendedStyle = Velmelia.Windows.Win32Methods.GetWindowLong(hwnd, Velmelia.Windows.Win32Methods.GWL.GWL_EXSTYLE);
                Velmelia.Windows.Win32Methods.SetWindowLong(hwnd, Velmelia.Windows.Win32Methods.GWL.GWL_EXSTYLE, extendedStyle | 0x80000 | 0x20);
            };

            // Filling a rectangle of the control's current rendered size with a VisualBrush of the
            // control gives a live translucent image of it.
            System.Windows.Shapes.Rectangle r = new System.Windows.Shapes.Rectangle();
            r.Width = this.ActualWidth;
            r.Height = this.ActualHeight;
            r.Fill = new VisualBrush(this);

            r.Opacity = 0.5;

            _dragdropWindow.Content = r;

            // The window is positioned before Show, so it first appears at the cursor rather than
            // at a default location.
            UpdateDragFeedback();
            _dragdropWindow.Show();
        }

        void CleanupDragFeedback()
        {
            if (_dragdropWindow != null)
            {
                _dragdropWindow.Close();
                _dragdropWindow = null;
            }
        }

        void UpdateDragFeedback()
        {
            if (_dragdropWindow != null)
            {
                // GetCursorPos returns device pixels, which are converted with the window's DPI
                // into the logical units used by Left and Top.
                var cursorPoint = Win32Dpi.DevicePixelsToLogical(Velmelia.Windows.Win32Methods.GetCursorPos(), Win32Dpi.ToPoint(VisualTreeHelper.GetDpi(_dragdropWindow)));

                // Subtracting the press point keeps the grab offset. For example, pressing at
                // (12,5) inside the control with the cursor at logical (300,200) puts the window
                // at (288,195).
                _dragdropWindow.Left = cursorPoint.X - _mouseDownPoint.X;
                _dragdropWindow.Top = cursorPoint.Y - _mouseDownPoint.Y;
            }
        }

        private bool _waitingForDrag = true;
        private Point _mouseDownPoint;
        /// <summary>
        /// Non-null only between SetupDragFeedback and CleanupDragFeedback; IsDragging reads it.
        /// </summary>
        private Window? _dragdropWindow;
    }
}
