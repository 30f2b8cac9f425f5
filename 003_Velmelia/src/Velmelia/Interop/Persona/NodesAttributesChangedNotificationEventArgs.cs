/*
 * Reads whether a node-attributes notification is a preview by passing the inherited native
 * notification pointer to Module1.dfad, with GC.KeepAlive keeping the wrapper alive until the call
 * returns.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class NodesAttributesChangedNotificationEventArgs : NotificationEventArgsBase3
    {
        public unsafe bool IsPreview
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool flag = Module1.dfad((DocumentNotification*) this.m_notification);
                GC.KeepAlive(this);
                return flag;
            }
        }
    }
}
