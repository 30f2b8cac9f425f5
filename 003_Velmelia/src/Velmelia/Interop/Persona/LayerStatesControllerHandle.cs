/*
 * Owns the raw pointer to the native LayerStatesController that LayerStateDataSource uses for its
 * count and selection. GetPointer and op_MemberSelection return the same pointer without giving up
 * ownership. op_Implicit lets callers test for a live controller before calling into native code.
 * Every release path, including assignment from a void pointer, calls Reset with zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Affinity;
using NativeLayouts;

namespace Velmelia.Interop.Persona;

internal partial class LayerStatesControllerHandle : IDisposable
{
	private unsafe LayerStatesController* m_ptr;

	private unsafe void ReleaseOnDestroy()
	{
		Reset(0L);
	}

	private unsafe void ReleaseOnFinalize()
	{
		Reset(0L);
	}

	public unsafe LayerStatesController* GetPointer()
	{
		return m_ptr;
	}

	[SpecialName]
	public unsafe LayerStatesController* op_MemberSelection()
	{
		return m_ptr;
	}

	[SpecialName]
	public unsafe LayerStatesControllerHandle op_Assign(void* value)
	{
		Reset(0L);
		return this;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool op_Implicit()
	{
		return m_ptr != null;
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
		// As in the other handles, finalization is suppressed after explicit disposal.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
