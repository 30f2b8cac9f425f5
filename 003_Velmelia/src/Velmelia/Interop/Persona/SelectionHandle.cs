/*
 * Owns a pointer to a native selection and hands it out raw through op_MemberSelection for Module1
 * calls. Disposal and op_Assign both go through Reset(0L).
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
  internal partial class SelectionHandle : IDisposable
  {
    private unsafe void ReleaseManaged() => Reset(0L);

    private unsafe void ReleaseUnmanaged() => Reset(0L);

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Disposing and finalizing make the same Reset(0L) call.
      if (disposing)
        Reset(0L);
      else
      {
        Reset(0L);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    public unsafe Selection* op_MemberSelection() => m_ptr;

    public unsafe SelectionHandle op_Assign(void* value)
    {
      Reset(0L);
      return this;
    }

    /// <summary>
    /// True while the held pointer is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool op_Implicit() => m_ptr != null;

    private unsafe Selection* m_ptr;
  }
}
