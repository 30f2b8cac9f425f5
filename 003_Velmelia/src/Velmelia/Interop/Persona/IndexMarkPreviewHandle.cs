#pragma warning disable CS0108
#pragma warning disable CS1591
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// Holds one native preview pointer; Reset passes the old pointer to Release and the new one to
	/// AddReference, in that order, on every change.
	/// </summary>
	internal class IndexMarkPreviewHandle : IDisposable
	{
		private unsafe IndexMarkPreview* m_ptr;

		public IndexMarkPreviewHandle()
		{
		}

		[SpecialName]
		public unsafe IndexMarkPreview* op_MemberSelection()
		{
			return m_ptr;
		}

		[SpecialName]
		public unsafe IndexMarkPreviewHandle op_Assign(Kernel.aije* ptr)
		{
			Reset(Module1.dwcb(ptr));
			GC.KeepAlive(this);
			return this;
		}

		[SpecialName]
		public unsafe IndexMarkPreviewHandle op_Assign(void* ptr)
		{
			Reset(null);
			return this;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool op_Equality(void* A_0)
		{
			return m_ptr == null;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool op_Inequality(void* A_0)
		{
			return m_ptr != null;
		}

		private unsafe void Reset(IndexMarkPreview* ptr)
		{
			IndexMarkPreview* current = m_ptr;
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
