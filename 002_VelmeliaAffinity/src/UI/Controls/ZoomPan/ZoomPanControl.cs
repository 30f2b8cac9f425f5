using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls.ZoomPan
{
    /// <summary>
    /// Shows its content scaled by ContentScale and moved by ContentOffsetX/ContentOffsetY (both
    /// in content units), and hands mouse and key input to its current Tool, which zooms or pans.
    /// </summary>
    public class ZoomPanControl : ContentControl
    {
        public const double MinimumContentScale = 0.01;
        public const double MaximumContentScale = 64.0;

        public static readonly DependencyProperty ContentScaleProperty =
            DependencyProperty.Register("ContentScale", typeof(double), typeof(ZoomPanControl),
                new FrameworkPropertyMetadata(1.0, OnContentScaleChanged, CoerceContentScale));

        public static readonly DependencyProperty ContentOffsetXProperty =
            DependencyProperty.Register("ContentOffsetX", typeof(double), typeof(ZoomPanControl),
                new FrameworkPropertyMetadata(0.0, OnContentOffsetChanged));

        public static readonly DependencyProperty ContentOffsetYProperty =
            DependencyProperty.Register("ContentOffsetY", typeof(double), typeof(ZoomPanControl),
                new FrameworkPropertyMetadata(0.0, OnContentOffsetChanged));

        private Tool m_tool;

        public event EventHandler ContentScaleChanged;
        public event EventHandler ToolChanged;

        public ZoomPanControl()
        {
            ClipToBounds = true;
            Focusable = true;
            // Transparent so that the empty area round the content takes the mouse too.
            Background = Brushes.Transparent;
            EnableToolKeys = true;
            Tool = new PanTool();
        }

        /// <summary>
        /// Whether the control passes its own key presses to the tool. Off when the owner passes
        /// them itself.
        /// </summary>
        public bool EnableToolKeys { get; set; }

        public double ContentScale
        {
            get => (double)GetValue(ContentScaleProperty);
            set => SetValue(ContentScaleProperty, value);
        }

        public double ContentOffsetX
        {
            get => (double)GetValue(ContentOffsetXProperty);
            set => SetValue(ContentOffsetXProperty, value);
        }

        public double ContentOffsetY
        {
            get => (double)GetValue(ContentOffsetYProperty);
            set => SetValue(ContentOffsetYProperty, value);
        }

        /// <summary>
        /// The tool that takes the input; setting one joins it to this control.
        /// </summary>
        public Tool Tool
        {
            get => m_tool;
            set
            {
                if (m_tool == value)
                    return;
                if (m_tool != null)
                    m_tool.Detach();
                m_tool = value;
                if (m_tool != null)
                    m_tool.Attach(this);
                ToolChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The content as an element, which the mouse positions are taken against.
        /// </summary>
        private FrameworkElement ContentElement => Content as FrameworkElement;

        /// <summary>
        /// Scales the content to fit the control whole and centres it.
        /// </summary>
        public void ScaleToFit()
        {
            FrameworkElement content = ContentElement;
            if (content == null || content.ActualWidth <= 0 || content.ActualHeight <= 0 || ActualWidth <= 0 || ActualHeight <= 0)
                return;

            ContentScale = Math.Min(ActualWidth / content.ActualWidth, ActualHeight / content.ActualHeight);
            double scale = ContentScale;
            ContentOffsetX = (content.ActualWidth - ActualWidth / scale) / 2;
            ContentOffsetY = (content.ActualHeight - ActualHeight / scale) / 2;
        }

        /// <summary>
        /// Changes the scale while the content point under the given point stays where it is.
        /// </summary>
        public void ZoomAboutPoint(double newScale, Point contentPoint)
        {
            double oldScale = ContentScale;
            ContentScale = newScale;
            double scale = ContentScale;
            ContentOffsetX = contentPoint.X - (contentPoint.X - ContentOffsetX) * oldScale / scale;
            ContentOffsetY = contentPoint.Y - (contentPoint.Y - ContentOffsetY) * oldScale / scale;
        }

        private static object CoerceContentScale(DependencyObject d, object value)
        {
            double scale = (double)value;
            return Math.Max(MinimumContentScale, Math.Min(MaximumContentScale, scale));
        }

        private static void OnContentScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomPanControl control = (ZoomPanControl)d;
            control.UpdateContentTransform();
            control.ContentScaleChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void OnContentOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ZoomPanControl)d).UpdateContentTransform();
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (oldContent is UIElement oldElement)
                oldElement.RenderTransform = Transform.Identity;
            UpdateContentTransform();
        }

        /// <summary>
        /// A content point shows at (point - offset) * scale in the control.
        /// </summary>
        private void UpdateContentTransform()
        {
            FrameworkElement content = ContentElement;
            if (content == null)
                return;
            double scale = ContentScale;
            content.RenderTransformOrigin = new Point(0, 0);
            content.RenderTransform = new MatrixTransform(scale, 0, 0, scale, -ContentOffsetX * scale, -ContentOffsetY * scale);
        }

        private Point ContentPoint(MouseEventArgs e)
        {
            FrameworkElement content = ContentElement;
            return content != null ? e.GetPosition(content) : e.GetPosition(this);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if (m_tool != null && m_tool.MouseEnter())
                e.Handled = true;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_tool != null && m_tool.MouseLeave())
                e.Handled = true;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_tool != null && m_tool.MouseDown(ContentPoint(e), e.ChangedButton))
                e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_tool != null && m_tool.MouseMove(ContentPoint(e)))
                e.Handled = true;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_tool != null && m_tool.MouseUp(ContentPoint(e), e.ChangedButton))
                e.Handled = true;
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // One notch doubles or halves the scale about the point under the mouse.
            double factor = e.Delta > 0 ? 2.0 : 0.5;
            ZoomAboutPoint(ContentScale * factor, ContentPoint(e));
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnableToolKeys && m_tool != null && m_tool.HandlesKey(e.Key))
            {
                m_tool.KeyDown(e.Key);
                e.Handled = true;
            }
        }
    }
}
