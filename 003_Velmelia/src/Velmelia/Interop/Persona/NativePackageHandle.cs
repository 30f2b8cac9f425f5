/*
 * Holds one counted reference to a native package record. Reset releases the old pointer and adds
 * a reference to the new one, op_Assign converts a source pointer and stores it through Reset, and
 * both dispose paths reset to null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona
{
	internal class NativePackageHandle : IDisposable
	{
		private unsafe PackageManagerInfo* m_ptr;

		private unsafe void Reset(PackageManagerInfo* ptr)
		{
			PackageManagerInfo* current = m_ptr;
			// Assigning the pointer already held does nothing, so its count is never released
			// before being added back.
			if (current != ptr)
			{
				if (current != null)
				{
					// Release sees the old pointer before m_ptr is replaced.
					Module1.Release((Countable*)current);
				}
				m_ptr = ptr;
				if (ptr != null)
				{
					Module1.AddReference((Countable*)ptr);
				}
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Reset(null);
				return;
			}
			Reset(null);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public NativePackageHandle()
		{
		}

		public unsafe PackageManagerInfo* GetPointer()
		{
			return m_ptr;
		}

		[SpecialName]
		public unsafe NativePackageHandle op_Assign(Kernel.NativePackageSource* ptr)
		{
			Reset(Module1.dqbf(ptr));
			GC.KeepAlive(this);
			return this;
		}
	}
}
