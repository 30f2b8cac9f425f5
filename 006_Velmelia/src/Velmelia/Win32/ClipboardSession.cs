/*
 * Scopes access to the shared Clipboard instance. Open fetches the instance and opens it, Close
 * closes it only while it reports open, and Dispose calls Close. Open must run before Close or
 * Dispose, because it is the only place that assigns m_clipboard.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security;

namespace Velmelia.Win32
{
    public class ClipboardSession : IDisposable
    {
        private Clipboard m_clipboard;

        public ClipboardSession()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Open()
        {
            var clipboard = Clipboard.Instance;
            m_clipboard = clipboard;
            // Returns the clipboard's own success flag, and m_clipboard stays set even when
            // opening fails.
            var open = clipboard.Open();
            GC.KeepAlive(this);
            return open;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Close()
        {
            // An already closed clipboard counts as success, so repeated Close or Dispose calls
            // return true.
            if (!m_clipboard.IsOpen)
            {
                GC.KeepAlive(this);
                return true;
            }
            var close = m_clipboard.Close();
            GC.KeepAlive(this);
            return close;
        }

        public Clipboard GetClipboard()
        {
            return m_clipboard;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }

        private void Release()
        {
            Close();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
