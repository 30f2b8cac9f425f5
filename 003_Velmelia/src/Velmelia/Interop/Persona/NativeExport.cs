/*
 * Event argument types for interop. HandledEventArgs carries a flag that handlers set to mark an
 * event as processed. NewBookNotificationEventArgs extends it with a pointer to a native new-book
 * notification and implements IDisposable. Both of its disposal paths end with that pointer set to
 * null.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public class HandledEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, so an event counts as unhandled until some handler sets Handled.
        /// </summary>
        private bool m_handled = false;

        public bool Handled
        {
            // U1 marshals the bool as a single byte for native callers.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_handled; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_handled = value; }
        }
    }

    public class NewBookNotificationEventArgs : HandledEventArgs, IDisposable
    {
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the call goes through ReleaseManagedResources, which itself
            // calls ReleaseNativeResources, so either branch clears the pointer.
            if (disposing)
            {
                ReleaseManagedResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        private unsafe void
        ReleaseNativeResources()
        {
            m_notification = null;
        }

        private void
        ReleaseManagedResources()
        {
            ReleaseNativeResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Called after cleanup has already run, so any finalizer on this instance is skipped.
            global::System.GC.SuppressFinalize(this);
        }
        #region Fields

        /// <summary>
        /// private protected limits access to derived classes in the same assembly.
        /// </summary>
        private protected unsafe Book.NewBookNotification* m_notification;

        #endregion
    }
}
