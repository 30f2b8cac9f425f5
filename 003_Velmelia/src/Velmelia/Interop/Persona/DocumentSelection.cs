/*
 * Wraps a native selection held in a SelectionHandle, answers count and emptiness queries through
 * Module1, and releases the handle through the standard dispose pattern.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
  public partial class DocumentSelection : IDisposable
  {
    private readonly SelectionHandle m_selection;

    private unsafe void ReleaseManaged()
    {
      m_selection.op_Assign((void*) 0L);
      GC.KeepAlive(this);
    }

    private unsafe void ReleaseUnmanaged()
    {
      m_selection.op_Assign((void*) 0L);
      GC.KeepAlive(this);
    }

    public unsafe ulong GetCount()
    {
      ulong num = Module1.GetSelectionCount(m_selection.op_MemberSelection());
      GC.KeepAlive(this);
      return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEmpty()
    {
      int num = Module1.IsSelectionEmpty(m_selection.op_MemberSelection()) ? 1 : 0;
      GC.KeepAlive(this);
      return num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSingleItemSelected() => GetCount() == 1UL;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The return skips ReleaseUnmanaged, and the finally still disposes the handle even if
          // ReleaseManaged throws.
          ReleaseManaged();
          return;
        }
        finally
        {
          m_selection.Dispose();
        }
      }
      ReleaseUnmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
      // Suppressing finalization means an explicitly disposed instance is not finalized later.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
