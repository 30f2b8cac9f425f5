/*
 * Event data pairing a format id fixed at construction with a settable ClipboardData, which stays
 * null until a handler assigns it.
 */
using System;

namespace Velmelia.Win32
{
    public class ClipboardRenderEventArgs : EventArgs
    {
        public uint Format
        {
            get { return m_format; }
        }

        public ClipboardData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        private uint m_format;
        private ClipboardData m_data;

        public ClipboardRenderEventArgs(uint format)
        {
            m_format = format;
        }
    }
}
