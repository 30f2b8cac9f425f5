/*
 * Owns one native record pointer. Reassigning or disposing first passes the old record to
 * Module1.dgwf, frees it, and then replaces or nulls the field.
 */
using System;
using Velmelia.Interop;
using NativeLayouts;

namespace Velmelia.Interop.Persona;

internal class NativeHandle : IDisposable
{
	protected unsafe NativeRecord* m_native;

	protected virtual void Dispose(bool disposing)
	{
		ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		NativeRecord* ptr = m_native;
		if (ptr != null)
		{
			Module1.dgwf(ptr);
			Module1.delete(ptr, 24uL);
		}
		// Clearing the field turns a second Dispose into a no-op.
		m_native = null;
	}

	public unsafe NativeHandle(NativeRecord* ptr)
	{
		m_native = ptr;
	}

	/// <summary>
	/// Get hands out the pointer without clearing it, so this handle still frees it later.
	/// </summary>
	public unsafe NativeRecord* Get()
	{
		return m_native;
	}

	public unsafe void op_Assign(NativeRecord* ptr)
	{
		NativeRecord* current = m_native;
		if (current != null)
		{
			Module1.dgwf(current);
			Module1.delete(current, 24uL);
		}
		m_native = ptr;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
