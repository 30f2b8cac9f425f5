/*
 * Carries a raw pointer to a font-picker preview-text notification as handled-event arguments.
 * Disposing, on either path, clears that pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona
{
	public class NotificationHolder : HandledEventArgs, IDisposable
	{
		private protected unsafe Notifications.FontPickerPreviewTextModifiedNotification* m_notification;

		private void DisposeManaged()
		{
			ReleaseNotification();
		}

		private unsafe void ReleaseNotification()
		{
			m_notification = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseNotification();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps this instance reachable until Dispose has fully run.
			GC.KeepAlive(this);
		}
	}
}
