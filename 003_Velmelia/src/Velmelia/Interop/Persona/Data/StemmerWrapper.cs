/*
 * Owns one stemmer handle and gives it up on disposal. Both paths clear the held pointer. The
 * managed path then also disposes the handle in a finally block, which runs even if clearing
 * throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public partial class StemmerWrapper : IDisposable
	{
		private readonly StemmerHandle m_stemmer;

		private unsafe void DisposeManaged()
		{
			m_stemmer.op_Assign((void*)null);
			GC.KeepAlive(this);
		}

		private unsafe void DisposeUnmanaged()
		{
			m_stemmer.op_Assign((void*)null);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					m_stemmer.Dispose();
				}
			}
			else
			{
				DisposeUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
