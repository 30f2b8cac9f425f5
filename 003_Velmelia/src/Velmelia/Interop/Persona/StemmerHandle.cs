#pragma warning disable CS0108
#pragma warning disable CS1591
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// Holds one native stemmer pointer; Reset passes the old pointer to Release and the new one to
	/// AddReference, in that order, on every change.
	/// </summary>
	internal class StemmerHandle : IDisposable
	{
		private unsafe Kernel.Stemmer* m_ptr;

		public StemmerHandle()
		{
		}

		[SpecialName]
		public unsafe Kernel.Stemmer* op_MemberSelection()
		{
			return m_ptr;
		}

		[SpecialName]
		public unsafe StemmerHandle op_Assign(Kernel.aijb* ptr)
		{
			Reset(Module1.dwbz(ptr));
			GC.KeepAlive(this);
			return this;
		}

		[SpecialName]
		public unsafe StemmerHandle op_Assign(void* ptr)
		{
			Reset(null);
			return this;
		}

		private unsafe void Reset(Kernel.Stemmer* ptr)
		{
			Kernel.Stemmer* current = m_ptr;
			// Assigning the pointer already held does nothing, so neither Release nor AddReference runs for
			// it.
			if (current != ptr)
			{
				if (current != null)
				{
					Module1.Release((Kernel.Countable*)current);
				}
				m_ptr = ptr;
				if (ptr != null)
				{
					Module1.AddReference((Kernel.Countable*)ptr);
				}
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Reset(null);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
