/*
 * Holds a raw pointer to a native DocumentInspector. Explicit Dispose, both Dispose paths, the two
 * private release helpers and assignment from a void pointer all end in Reset(0L). Assignment from
 * a NativeObjectHandleSource instead passes the result of Module1.ecoz to Reset. IsNull and
 * op_Implicit are exact complements for testing whether a pointer is held.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;
using NativeLayouts;

namespace Velmelia.Interop.Persona;

internal partial class DocumentInspectorHandle : IDisposable
{
	private unsafe DocumentInspector* m_ptr;

	private unsafe void ReleaseOnDestroy()
	{
		Reset(0L);
	}

	private unsafe void ReleaseOnFinalize()
	{
		Reset(0L);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Reset(0L);
			return;
		}
		Reset(0L);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		// Finalization is suppressed once disposal has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsNull()
	{
		return m_ptr == null;
	}

	[SpecialName]
	public unsafe DocumentInspector* op_MemberSelection()
	{
		return m_ptr;
	}

	[SpecialName]
	public unsafe DocumentInspectorHandle op_Assign(void* value)
	{
		Reset(0L);
		return this;
	}

	public DocumentInspectorHandle()
	{
	}

	[SpecialName]
	public unsafe DocumentInspectorHandle op_Assign(NativeObjectHandleSource* ptr)
	{
		// The source pointer goes through Module1.ecoz first, and that result is what Reset
		// receives.
		Reset(Module1.ecoz(ptr));
		GC.KeepAlive(this);
		return this;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool op_Implicit()
	{
		return m_ptr != null;
	}
}
