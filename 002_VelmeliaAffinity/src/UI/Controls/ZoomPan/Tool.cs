using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls.ZoomPan
{
    /// <summary>
    /// Input handling of a ZoomPanControl. This base drags the view: pressing a button starts a
    /// drag and moving moves the content with the mouse. Each handler returns whether it took the
    /// event.
    /// </summary>
    public class Tool
    {
        protected ZoomPanControl m_zoomPanControl;

        /// <summary>
        /// Set from a press to its release, while the view follows the mouse.
        /// </summary>
        protected bool m_mouseDown;

        /// <summary>
        /// The content point that the press was made on; it stays under the mouse while dragging.
        /// </summary>
        protected Point m_origContentMouseDownPoint;

        internal void Attach(ZoomPanControl zoomPanControl)
        {
            m_zoomPanControl = zoomPanControl;
        }

        internal void Detach()
        {
            if (m_mouseDown && m_zoomPanControl != null)
                m_zoomPanControl.ReleaseMouseCapture();
            m_mouseDown = false;
            m_zoomPanControl = null;
        }

        public virtual bool MouseEnter()
        {
            return false;
        }

        public virtual bool MouseLeave()
        {
            return false;
        }

        public virtual bool MouseDown(Point curContentMousePoint, MouseButton mouseButton)
        {
            if (m_zoomPanControl == null)
                return false;

            m_mouseDown = true;
            m_origContentMouseDownPoint = curContentMousePoint;
            m_zoomPanControl.CaptureMouse();
            return true;
        }

        public virtual bool MouseMove(Point curContentMousePoint)
        {
            if (!m_mouseDown || m_zoomPanControl == null)
                return false;

            // Moves the content so the point pressed on stays under the mouse.
            Vector offset = curContentMousePoint - m_origContentMouseDownPoint;
            m_zoomPanControl.ContentOffsetX -= offset.X;
            m_zoomPanControl.ContentOffsetY -= offset.Y;
            return true;
        }

        public virtual bool MouseUp(Point curContentMousePoint, MouseButton mouseButton)
        {
            if (!m_mouseDown)
                return false;

            m_mouseDown = false;
            m_zoomPanControl?.ReleaseMouseCapture();
            return true;
        }

        /// <summary>
        /// Whether the tool takes the key rather than leaving it to the window.
        /// </summary>
        public virtual bool HandlesKey(Key key)
        {
            return key == Key.Z || key == Key.H || (key == Key.D0 && IsControlDown);
        }

        /// <summary>
        /// Z picks the zoom tool, H the pan tool, and Ctrl+0 fits the content to the control.
        /// </summary>
        public virtual void KeyDown(Key key)
        {
            ZoomPanControl control = m_zoomPanControl;
            if (control == null)
                return;

            if (key == Key.Z && !(this is ZoomTool))
                control.Tool = new ZoomTool();
            else if (key == Key.H && !(this is PanTool))
                control.Tool = new PanTool();
            else if (key == Key.D0 && IsControlDown)
                control.ScaleToFit();
        }

        protected static bool IsControlDown => Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
    }
}
