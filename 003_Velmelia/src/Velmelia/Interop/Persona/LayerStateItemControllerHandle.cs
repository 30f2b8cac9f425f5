/*
 * Owns a raw pointer to a native LayerStateItemController for one LayerStateItem. GetReference and
 * op_MemberSelection both return that same pointer, and each release path, explicit or not, calls
 * Reset with zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Affinity;
using NativeLayouts;

namespace Velmelia.Interop.Persona;

internal partial class LayerStateItemControllerHandle : IDisposable
{
	private unsafe LayerStateItemController* m_ptr;

	private unsafe void ReleaseOnDestroy()
	{
		Reset(0L);
	}

	private unsafe void ReleaseOnFinalize()
	{
		Reset(0L);
	}

	public unsafe LayerStateItemController* GetReference()
	{
		return m_ptr;
	}

	[SpecialName]
	public unsafe LayerStateItemController* op_MemberSelection()
	{
		return m_ptr;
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
		// Once Dispose has run, finalization is skipped, so the release path does not run a second
		// time.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
