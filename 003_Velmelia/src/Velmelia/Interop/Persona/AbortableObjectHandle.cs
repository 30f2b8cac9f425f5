/*
 * Wraps an AbortableObjectReference and reports whether it currently holds an object. Disposing
 * clears the reference and then disposes it, while the finalizer path only clears it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona;

public class AbortableObjectHandle : IDisposable
{
	private readonly AbortableObjectReference m_abortableObject;

	public unsafe bool IsValid
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result;
			// True only when the reference both compares non-null and holds a pointer.
			if (m_abortableObject.op_Inequality(null) && m_abortableObject.IsSet())
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			GC.KeepAlive((object)this);
			return (byte)result != 0;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally block makes sure the reference is disposed even if ReleaseManaged throws.
		if (disposing)
		{
			try
			{
				ReleaseManaged();
			}
			finally
			{
				((IDisposable)m_abortableObject).Dispose();
			}
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize((object)this);
		GC.KeepAlive((object)this);
	}

	private unsafe void ReleaseManaged()
	{
		m_abortableObject.op_Assign(null);
		m_abortableObject.op_Assign(null);
		GC.KeepAlive((object)this);
	}

	private unsafe void ReleaseNative()
	{
		m_abortableObject.op_Assign(null);
		GC.KeepAlive((object)this);
	}
}
