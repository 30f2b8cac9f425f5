/*
 * Wraps native document notifications in managed event-argument classes, one per kind of document
 * event. Most classes derive from a notification type and add only a private Document field
 * exposed through a read-only property. The super-resolution preview class differs: it stores
 * nothing itself and asks native code for its preview flag on every read, using the notification
 * pointer held by its base.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public class DocumentOpenedEventArgs : DocumentOpenedNotification
    {
        private Document m_document;

        /// <summary>
        /// No setter is exposed, so callers can read the document but only code inside the class
        /// can replace it.
        /// </summary>
        public Document Document => m_document;
	}

    public class DocumentClosingEventArgs : DocumentClosingNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentSavedEventArgs : DocumentSavedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentRenamedEventArgs : DocumentRenamedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentPrintedEventArgs : DocumentPrintedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentExportedEventArgs : DocumentExportedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    /// <summary>
    /// Unlike the other classes here, this one carries no Document.
    /// </summary>
    public class SuperResolutionPreviewResolutionChangedNotificationEventArgs : DocumentNotificationEventArgs
    {
        public unsafe bool IsPreview
        {
            // The bool is marshaled as a single byte (U1) instead of the default four-byte Win32
            // BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flag is not cached, so each property read makes a fresh native call.
                var isPreview = Module1.dfad((global::DocumentNotification*)this.m_notification);
                // Keeps this object reachable until the native call returns, so it cannot be
                // collected while native code still reads through its pointer.
                GC.KeepAlive(this);
                return isPreview;
            }
        }
	}

    public class DocumentSelectionChangedEventArgs : DocumentSelectionNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentLayerChangedEventArgs : DocumentLayerNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentPageAddedEventArgs : DocumentPageAddedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentPageRemovedEventArgs : DocumentPageRemovedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentMarkedEventArgs : DocumentMarkedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentLockedEventArgs : DocumentLockedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}

    public class DocumentUnlockedEventArgs : DocumentUnlockedNotification
    {
        private Document m_document;

        public Document Document => m_document;
	}
}
