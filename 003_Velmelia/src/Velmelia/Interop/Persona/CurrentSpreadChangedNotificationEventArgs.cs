/*
 * Spread-change event arguments whose IsPreview is read from the wrapped native notification via
 * Module1.dfad, keeping this object alive until that read returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona;

public class CurrentSpreadChangedNotificationEventArgs : DocumentNotificationArgs2
{
    public unsafe bool IsPreview
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool isPreview = Module1.dfad((DocumentNotification*)this.m_notification);
            GC.KeepAlive(this);
            return isPreview;
        }
    }
}
