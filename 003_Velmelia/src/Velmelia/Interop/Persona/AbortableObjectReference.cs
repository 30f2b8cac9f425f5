/*
 * Holds one counted AbortableObject pointer, adding a reference through Module1.AddReference and
 * giving it back through Module1.Release. Every clearing path goes through Reset(null), so the
 * held reference is released once and the pointer is left null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona;

internal class AbortableObjectReference : IDisposable
{
	private unsafe AbortableObject* m_ptr;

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

	public unsafe AbortableObjectReference(NativeHandle4* ptr)
	{
		// A non-null pointer from Module1.dsok gets one reference, which a later Reset balances.
		m_ptr = Module1.dsok(ptr);
		AbortableObject* current = m_ptr;
		if (current != null)
		{
			Module1.AddReference((Countable*)current);
		}
		GC.KeepAlive((object)this);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize((object)this);
		GC.KeepAlive((object)this);
	}

	private unsafe void ReleaseManaged()
	{
		Reset(null);
	}

	private unsafe void ReleaseNative()
	{
		Reset(null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsSet()
	{
		byte result;
		if (m_ptr != null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[SpecialName]
	public unsafe AbortableObject* op_MemberSelection()
	{
		return m_ptr;
	}

	[SpecialName]
	public unsafe AbortableObjectReference op_Assign(void* value)
	{
		Reset(null);
		return this;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool op_Equality(void* value)
	{
		// The result depends only on whether a pointer is held; the value argument is not read.
		int result;
		if (m_ptr == null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool op_Inequality(void* value)
	{
		byte result;
		if (m_ptr != null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Nothing happens when ptr equals the current pointer. Otherwise the old pointer is released,
	/// the new one is stored, and a reference is added to it. For example, holding P, Reset(null)
	/// releases P and sets null, and a second Reset(null) returns at once.
	/// </summary>
	private unsafe void Reset(AbortableObject* ptr)
	{
		AbortableObject* current = m_ptr;
		if (current != ptr)
		{
			if (current != null)
			{
				Module1.Release((Countable*)current);
			}
			m_ptr = ptr;
			if (ptr != null)
			{
				Module1.AddReference((Countable*)ptr);
			}
			GC.KeepAlive((object)this);
		}
	}
}
