/*
 * Holds a raw Kernel.PropertyLeaf pointer. op_Assign converts a NodeRecord2 pointer through
 * Module1.eeni and passes it to Reset, and op_MemberSelection returns the stored pointer
 * unchanged. Dispose hands null to Reset and suppresses finalization.
 */
namespace Velmelia.Interop.Persona
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Security;

  internal partial class PropertyLeafHandle2 : IDisposable
  {
    private unsafe Kernel.PropertyLeaf* m_ptr;

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Reset(null);
      }
      else
      {
        Reset(null);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    public unsafe Kernel.PropertyLeaf* op_MemberSelection()
    {
      return m_ptr;
    }

    public unsafe PropertyLeafHandle2 op_Assign(Kernel.NodeRecord2* ptr)
    {
      Reset(Module1.eeni(ptr));
      GC.KeepAlive(this);
      return this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool op_Implicit()
    {
      // Reports only whether a pointer is held, not whether it is still valid.
      return m_ptr != null;
    }
  }
}
