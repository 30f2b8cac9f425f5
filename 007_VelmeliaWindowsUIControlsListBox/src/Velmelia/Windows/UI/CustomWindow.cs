using System;
using System.Windows;
using System.Windows.Interop;

namespace Velmelia.Windows.UI
{
    /// <summary>
    /// A window that tells derived windows when the user starts, goes on and ends moving or
    /// sizing it, and that can move with its owner.
    /// </summary>
    public class CustomWindow : Window
    {
        private const int WM_MOVING = 0x0216;
        private const int WM_ENTERSIZEMOVE = 0x0231;
        private const int WM_EXITSIZEMOVE = 0x0232;

        private Window m_owner;
        private Point m_ownerPosition;

        private ResizableMode m_resizableMode = ResizableMode.Manual;

        /// <summary>Whether the window moves by as much as its owner moves.</summary>
        public bool MoveWithParent { get; set; }

        /// <summary>
        /// How the user may size the window: None fixes its size, LeftRight lets the width be
        /// sized while the height follows the content, Manual lets both be sized.
        /// </summary>
        public ResizableMode ResizableMode
        {
            get { return m_resizableMode; }
            set
            {
                m_resizableMode = value;
                switch (value)
                {
                    case ResizableMode.None:
                        ResizeMode = ResizeMode.NoResize;
                        break;
                    case ResizableMode.LeftRight:
                        ResizeMode = ResizeMode.CanResize;
                        SizeToContent = SizeToContent.Height;
                        break;
                    default:
                        ResizeMode = ResizeMode.CanResize;
                        break;
                }
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(WndProc);
            }
            TrackOwner();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            TrackOwner();
        }

        /// <summary>
        /// Set once the window has closed; a closed window cannot be shown again.
        /// </summary>
        public bool IsClosed { get; private set; }

        protected override void OnClosed(EventArgs e)
        {
            IsClosed = true;
            base.OnClosed(e);
            if (m_owner != null)
            {
                m_owner.LocationChanged -= Owner_LocationChanged;
                m_owner = null;
            }
        }

        /// <summary>The user started to move or size the window.</summary>
        protected virtual void WmEnterSizeMove()
        {
        }

        /// <summary>The window is being moved.</summary>
        protected virtual void WmMoving(ref bool handled)
        {
        }

        /// <summary>The user stopped moving or sizing the window.</summary>
        protected virtual void WmExitSizeMove(ref bool handled)
        {
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case WM_ENTERSIZEMOVE:
                    WmEnterSizeMove();
                    break;
                case WM_MOVING:
                    WmMoving(ref handled);
                    break;
                case WM_EXITSIZEMOVE:
                    WmExitSizeMove(ref handled);
                    break;
            }
            return IntPtr.Zero;
        }

        private void TrackOwner()
        {
            if (ReferenceEquals(m_owner, Owner))
            {
                return;
            }
            if (m_owner != null)
            {
                m_owner.LocationChanged -= Owner_LocationChanged;
            }
            m_owner = Owner;
            if (m_owner != null)
            {
                m_ownerPosition = new Point(m_owner.Left, m_owner.Top);
                m_owner.LocationChanged += Owner_LocationChanged;
            }
        }

        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            Point position = new Point(m_owner.Left, m_owner.Top);
            if (MoveWithParent && !double.IsNaN(Left) && !double.IsNaN(Top))
            {
                Left += position.X - m_ownerPosition.X;
                Top += position.Y - m_ownerPosition.Y;
            }
            m_ownerPosition = position;
        }
    }
}
