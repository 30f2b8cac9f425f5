using System;

namespace Velmelia.Windows
{
    /// <summary>
    /// A turn of the mouse wheel seen by a MouseHook: how far (a multiple of 120 a notch,
    /// positive away from the user).
    /// </summary>
    public class MouseWheelHookEventArgs : EventArgs
    {
        public MouseWheelHookEventArgs(int delta)
        {
            Delta = delta;
        }

        public int Delta { get; private set; }
    }
}
