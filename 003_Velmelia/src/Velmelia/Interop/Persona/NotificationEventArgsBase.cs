using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event data around a native notification pointer, which the derived classes read. Nothing
    /// here frees that pointer: the engine owns it, and disposing only sets it to null, so a
    /// second Dispose is harmless. Handled comes from HandledEventArgs.
    /// </summary>
    public class NotificationEventArgsBase : HandledEventArgs, IDisposable
    {
        private protected unsafe void* m_notification;

        private unsafe void ClearNotification()
        {
            m_notification = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ClearNotification();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The base of notifications that carry a preview flag, such as the live mask parameters.
    /// </summary>
    public class NotificationEventArgsBase2 : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of notifications about node attributes.
    /// </summary>
    public class NotificationEventArgsBase3 : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of notifications about a document.
    /// </summary>
    public class NotificationArgsBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of notifications that go with a document, such as a change of current spread.
    /// </summary>
    public class NotificationBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of progress notifications.
    /// </summary>
    public class ProgressEventBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of event data that concerns a document.
    /// </summary>
    public class EventArgsBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of the data of a change to a document.
    /// </summary>
    public class DocumentNotifierBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of the data of a document having been opened.
    /// </summary>
    public class DocumentOpenedBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of the data of a document about to close.
    /// </summary>
    public class DocumentClosingBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of the data of a document having been saved.
    /// </summary>
    public class DocumentSavedBase : NotificationEventArgsBase
    {
    }

    /// <summary>
    /// The base of the data of a switch to another document.
    /// </summary>
    public class DocumentSwitchBase : NotificationEventArgsBase
    {
    }
}
