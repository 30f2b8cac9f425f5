/*
 * Notification arguments whose IsPreview flag is read by passing the wrapped notification pointer
 * to Module1.dfad.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona
{
	public class LiveMaskParamsChangedNotificationEventArgs : NotificationEventArgsBase2
	{
		public unsafe bool IsPreview
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag = Module1.dfad((DocumentNotification*)this.m_notification);
				// Keeps this object reachable until the native read has returned.
				GC.KeepAlive(this);
				return flag;
			}
		}
	}
}
