using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundItem : DocumentScopedRecord
    {
        /// <summary>
        /// Nothing shown assigns this field, so the property returns null unless it is set
        /// elsewhere in the assembly.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundSource : DocumentScopedSource
    {
        /// <summary>
        /// As with the other event data types, only this getter reads the field, and no constructor
        /// shown sets it.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundTarget : DocumentScopedTarget
    {
        /// <summary>
        /// The value is exposed read-only; subscribers cannot replace the document on the event
        /// data.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundHandler : DocumentScopedHandler
    {
        /// <summary>
        /// Handlers should allow for a null document when nothing has assigned this field.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundValidator : DocumentScopedValidator
    {
        /// <summary>
        /// Read-only to subscribers, so the document reported cannot be changed by an event
        /// handler.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data for the <see cref="Document.NodesTransformed"/> event.
    /// </summary>
    public class NodesTransformedNotificationEventArgs : DocumentNotificationArgs3
    {
        /// <summary>
        /// Gets a value indicating whether this event is a preview notification.
        /// </summary>
        public unsafe Boolean IsPreview
        {
            // The native result is a one-byte boolean, so it is marshalled as U1 instead of the
            // four-byte default.
            [return: MarshalAs(UnmanagedType.U1)]

            get
            {
                // The notification pointer is passed to native code, so this object must stay
                // alive until the call has returned.
                Boolean returnValue = Module1.dfad((DocumentNotification*)m_notification);
                // Without this, the object could be collected during the native call once its last
                // managed use is gone, and the notification it owns could be released while still
                // being read.
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundProvider : DocumentScopedProvider
    {
        /// <summary>
        /// Only this getter reads the field; no code shown writes it.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }

    /// <summary>
    /// Holds event data that refers to a <see cref="Document"/>.
    /// </summary>
    public class DocumentBoundObserver : DocumentScopedObserver
    {
        /// <summary>
        /// As in the sibling types, a null result means no document was attached.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the <see cref="Document"/> that triggered the event.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }
}
