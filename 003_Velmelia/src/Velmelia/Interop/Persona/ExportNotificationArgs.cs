/*
 * Defines sixteen event-argument classes, each built the same way. Each derives from
 * HandledEventArgs, so a handler can set Handled, which starts false. Each stores one typed native
 * notification pointer in a private protected field, reachable only from the class and its
 * subclasses in the same assembly. Disposing, with either flag value, only sets that pointer to
 * null; the notification itself is never freed here. EPubCoverInfoChangedArgs and
 * ExportBookCompleteArgs also expose the pointer through an indexer named Notification, cast to a
 * Kernel base type.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event arguments carrying a DefaultFileExportOptionsChangedNotification pointer.
    /// </summary>
    public class DefaultFileExportOptionsChangedArgs : HandledEventArgs, IDisposable
    {
        /// <summary>
        /// Not owned: clearing it is the whole of disposal, so this class never frees the
        /// notification it points to.
        /// </summary>
        private protected unsafe DefaultFileExportOptionsChangedNotification* m_notification;

        /// <summary>
        /// Reached only from Dispose(true), and it does the same as the false branch.
        /// </summary>
        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ClearNotification, so the flag changes nothing about what is
            // released.
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            // Calling Dispose again only stores null again, so repeated calls change nothing
            // further.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportableFileExportIncludeInExportNotification pointer, as the field type shows;
    /// the class name does not identify the notification.
    /// </summary>
    public class DocumentScopedRecord : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportableFileExportIncludeInExportNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportBatchDescriptionBuilderChangedNotification pointer under the same
    /// clear-on-dispose rule as the classes around it.
    /// </summary>
    public class DocumentScopedSource : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportBatchDescriptionBuilderChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportConfigChangedNotification pointer; Dispose with true or false leaves
    /// m_notification null.
    /// </summary>
    public class DocumentScopedTarget : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportConfigChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportDescriptionBuilderChangedNotification pointer, distinct from the batch
    /// builder notification held by DocumentScopedSource.
    /// </summary>
    public class DocumentScopedHandler : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportDescriptionBuilderChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportFormatsChangedNotification pointer; after Dispose, derived code reading
    /// m_notification sees null.
    /// </summary>
    public class DocumentScopedValidator : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportFormatsChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries a Notifications.EPubCoverInfoChangedNotification pointer and, unlike most of these
    /// classes, exposes it through the Notification indexer.
    /// </summary>
    public class EPubCoverInfoChangedArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe Notifications.EPubCoverInfoChangedNotification* m_notification;

        /// <summary>
        /// The argument is never read; any pointer passed returns the stored pointer reinterpreted
        /// as Kernel.Notification*, which is null after Dispose. IndexerName gives the indexer the
        /// name Notification for other .NET languages.
        /// </summary>
        [IndexerName("Notification")]
        internal unsafe Kernel.Notification* this[Kernel.Notification* notification]
        {
            get
            {
                return (Kernel.Notification*)(void*)m_notification;
            }
        }

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportFormatScaleChangedNotification pointer; nothing in this class reads it, so
    /// any reader must be a derived class.
    /// </summary>
    public class DocumentScopedProvider : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportFormatScaleChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportTokenisedPathChangedNotification pointer; disposal clears the pointer
    /// without touching the notification.
    /// </summary>
    public class DocumentScopedObserver : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportTokenisedPathChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportConfigPresetsChangedNotification pointer, following the same pattern as
    /// DefaultFileExportOptionsChangedArgs.
    /// </summary>
    public class ExportConfigPresetsChangedArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportConfigPresetsChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportableConfigClipboardNotification pointer; Handled comes from
    /// HandledEventArgs and is independent of disposal.
    /// </summary>
    public class ExportableConfigClipboardArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportableConfigClipboardNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries an ExportableFilenameChangedNotification pointer; repeated Dispose calls only store
    /// null again.
    /// </summary>
    public class ExportableFilenameChangedArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe ExportableFilenameChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries a FileExportPresetsChangedNotification pointer; DefaultFileExportOptionsChangedArgs
    /// carries the options notification, not the presets one.
    /// </summary>
    public class FileExportPresetsChangedArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe FileExportPresetsChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries a NodesExportVisibilityChangedNotification pointer.
    /// </summary>
    public class NodesExportVisibilityChangedArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe NodesExportVisibilityChangedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries a Book.ExportBookCompleteNotification pointer and exposes it through a Notification
    /// indexer typed as Kernel.BookNotification*.
    /// </summary>
    public class ExportBookCompleteArgs : HandledEventArgs, IDisposable
    {
        private protected unsafe Book.ExportBookCompleteNotification* m_notification;

        /// <summary>
        /// As in EPubCoverInfoChangedArgs, the argument is ignored and the stored pointer is
        /// returned after a cast through void*.
        /// </summary>
        [IndexerName("Notification")]
        internal unsafe Kernel.BookNotification* this[Kernel.BookNotification* notification]
        {
            get
            {
                return (Kernel.BookNotification*)(void*)m_notification;
            }
        }

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Carries a NodesTransformedNotification pointer; apart from the field type, it matches the
    /// classes above.
    /// </summary>
    public class DocumentNotificationArgs3 : HandledEventArgs, IDisposable
    {
        private protected unsafe NodesTransformedNotification* m_notification;

        private void OnDispose()
        {
            ClearNotification();
        }

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
                ClearNotification();
            else
                OnDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
