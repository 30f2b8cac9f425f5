/*
 * Owns a single native callback helper pointer. op_Assign installs a new pointer and then
 * destructs and deletes the previous one. Dispose does the same for the held pointer and then
 * clears the field.
 */
using System;

namespace Velmelia.Interop.Persona
{
	unsafe internal class SyncStudiosObserverHandle : IDisposable
	{
		protected Data.SyncStudiosControllerCallbackHelper* m_native;

		public void op_Assign(Data.SyncStudiosControllerCallbackHelper* ptr)
		{
			Data.SyncStudiosControllerCallbackHelper* tmp = m_native;
			// The new pointer is stored before the old one is destroyed, so the field never refers
			// to a helper that has already been freed.
			m_native = ptr;
			if( tmp != null )
			{
				SyncStudiosControllerCallbackHelper_Functions.SyncStudiosControllerCallbackHelper_Destructor(tmp);
				// The destructor runs first, then the memory is released through
				// Velmelia_Functions.delete.
				Velmelia_Functions.delete(tmp, 16);
			}
		}

		private void Destroy()
		{
			Data.SyncStudiosControllerCallbackHelper* tmp = m_native;
			if( tmp != null )
			{
				SyncStudiosControllerCallbackHelper_Functions.SyncStudiosControllerCallbackHelper_Destructor(tmp);
				Velmelia_Functions.delete(tmp, 16);
			}
			// Setting the field to null makes a second Dispose do nothing.
			m_native = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			Destroy();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}
