/*
 * Event arguments that carry a native pick-colour notification pointer for derived classes to
 * read. Disposing, on either path, only sets that pointer to null and does not free anything
 * itself.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona;

public class PickColourNotificationArgs : HandledEventArgs, IDisposable
{
	/// <summary>
	/// Visible only to derived classes in the same assembly.
	/// </summary>
	private protected unsafe PickColourResultNotification* m_notification;

	private void ReleaseManaged()
	{
		ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		m_notification = null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize((object)this);
		GC.KeepAlive((object)this);
	}
}
