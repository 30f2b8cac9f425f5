/*
 * Owns a native object wrapper and releases it through the standard dispose pattern, where the
 * public Dispose calls the protected overload with true.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace xy {
	internal class StringValidatorWrapper : IDisposable
	{
		private readonly Velmelia.Interop.Persona.NativeObjectWrapper m_impl;

		public void Reset()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only an explicit Dispose call passes true, so m_impl is disposed only on that path.
			if (disposing)
			{
				((IDisposable)m_impl).Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
