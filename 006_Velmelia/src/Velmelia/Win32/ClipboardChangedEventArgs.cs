/*
 * Event data holding one flag that is set once in the constructor and exposed read-only through
 * IsInternalChange, marshalled as a one-byte boolean.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Win32
{
    public class ClipboardChangedEventArgs : EventArgs
    {
        public bool IsInternalChange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_internalChange; }
        }

        private bool m_internalChange;

        public ClipboardChangedEventArgs([MarshalAs(UnmanagedType.U1)] bool internalChange)
        {
            m_internalChange = internalChange;
        }
    }
}
