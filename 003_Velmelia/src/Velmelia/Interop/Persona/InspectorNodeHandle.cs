/*
 * Owns a pointer to a native document inspector node. It exposes the pointer raw through
 * GetReference and op_MemberSelection and reports whether it is null through IsNull and
 * op_Implicit; disposal and op_Assign both go through Reset(0L).
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
  internal partial class InspectorNodeHandle : IDisposable
  {
    private unsafe void ReleaseManaged() => Reset(0L);

    private unsafe void ReleaseUnmanaged() => Reset(0L);

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The explicit and finalizer paths make the same Reset(0L) call.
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

    public unsafe DocumentInspectorNode* GetReference() => m_ptr;

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsNull() => m_ptr == null;

    public unsafe InspectorNodeHandle op_Assign(void* value)
    {
      Reset(0L);
      return this;
    }

    /// <summary>
    /// The inverse of IsNull: true when the pointer is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool op_Implicit() => m_ptr != null;

    public unsafe DocumentInspectorNode* op_MemberSelection() => m_ptr;

    private unsafe DocumentInspectorNode* m_ptr;
  }
}
