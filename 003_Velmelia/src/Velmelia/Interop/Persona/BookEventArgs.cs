using System;
using System.Linq;

using Velmelia.Interop;
using Velmelia.Interop.Persona.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event data for a saved book. It carries a pointer to the native notification while the event
    /// is handled, and Handled starts as false.
    /// </summary>
    public class BookSavedEventArgs : HandledEventArgs, IDisposable
    {
        /// <summary>
        /// Disposing only clears the pointer, so this simply delegates.
        /// </summary>
        private void EnsureReleased()
        {
            this.EnsureRestored();
        }

        /// <summary>
        /// Sets the pointer to null and calls no release, so the notification is not released
        /// through this object.
        /// </summary>
        private unsafe void EnsureRestored()
        {
            this.m_notification = null;
        }

        /// <summary>
        /// IndexerName gives the indexer the metadata name "Notification" instead of "Item". The
        /// argument p0 is not read, and after Dispose the result is null.
        /// </summary>
        [IndexerName("Notification")]
        unsafe internal global::Kernel.BookSavedNotificationBase* this[global::Kernel.BookSavedNotificationBase* p0]
        {
            get
            {
                return (global::Kernel.BookSavedNotificationBase*)m_notification;
            }
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both paths only null the pointer, which is valid on either the disposing or the
            // finalizer path.
            if (disposing)
            {
                // Restore the unmanaged pointer.
                this.EnsureReleased();
            }
            else
            {
                // Restore the unmanaged pointer.
                this.EnsureRestored();
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// private protected limits access to derived classes in this assembly.
        /// </summary>
        private protected unsafe global::Book.BookSavedNotification* m_notification;
    }


    /// <summary>
    /// Event data for a chapter change. It uses the same pointer lifetime rules as
    /// BookSavedEventArgs.
    /// </summary>
    public class ChapterChangedEventArgs : HandledEventArgs, IDisposable
    {
        private void EnsureReleased()
        {
            this.EnsureRestored();
        }

        private unsafe void EnsureRestored()
        {
            this.m_notification = null;
        }

        /// <summary>
        /// The argument is ignored. It returns the stored notification as its base type, or null
        /// after Dispose.
        /// </summary>
        [IndexerName("Notification")]
        unsafe internal global::Kernel.ChapterChangedNotificationBase* this[global::Kernel.ChapterChangedNotificationBase* p0]
        {
            get
            {
                return (global::Kernel.ChapterChangedNotificationBase*)m_notification;
            }
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Restore the unmanaged pointer.
                this.EnsureReleased();
            }
            else
            {
                // Restore the unmanaged pointer.
                this.EnsureRestored();
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        private protected unsafe global::Book.ChapterChangedNotification* m_notification;
    }


    /// <summary>
    /// Event data for a change of current book. Dispose only clears the pointer and releases
    /// nothing native.
    /// </summary>
    public class CurrentBookChangedEventArgs : HandledEventArgs, IDisposable
    {
        private void EnsureReleased()
        {
            this.EnsureRestored();
        }

        private unsafe void EnsureRestored()
        {
            this.m_notification = null;
        }

        /// <summary>
        /// The argument is ignored. It returns the stored notification as its base type, or null
        /// once disposed.
        /// </summary>
        [IndexerName("Notification")]
        unsafe internal global::Kernel.CurrentBookChangedNotificationBase* this[global::Kernel.CurrentBookChangedNotificationBase* p0]
        {
            get
            {
                return (global::Kernel.CurrentBookChangedNotificationBase*)m_notification;
            }
        }

        #region Disposal

        /// <summary>Performs tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Restore the unmanaged pointer.
                this.EnsureReleased();
            }
            else
            {
                // Restore the unmanaged pointer.
                this.EnsureRestored();
            }
        }

        /// <summary>Releases all resources used by this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppress finalization of this object to prevent the GC from putting the object on the finalization queue.
            GC.SuppressFinalize(this);
            // Ensures the object is not released prematurely.
            GC.KeepAlive(this);
        }

        #endregion

        private protected unsafe global::Book.CurrentBookChangedNotification* m_notification;
    }
}
