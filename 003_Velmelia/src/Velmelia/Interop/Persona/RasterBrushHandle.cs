/*
 * Holds a raw Raster.RasterBrush pointer. The BrushRecord overload of op_Assign converts its
 * argument through Module1.eenj before passing it to Reset. GetPointer and op_MemberSelection both
 * return the same stored pointer. Dispose hands null to Reset and suppresses finalization.
 */
namespace Velmelia.Interop.Persona
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Security;

  internal partial class RasterBrushHandle : IDisposable
  {
    private unsafe Raster.RasterBrush* m_ptr;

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

    public unsafe Raster.RasterBrush* GetPointer()
    {
      return m_ptr;
    }

    public unsafe Raster.RasterBrush* op_MemberSelection()
    {
      return m_ptr;
    }

    public unsafe RasterBrushHandle op_Assign(Kernel.BrushRecord* ptr)
    {
      Reset(Module1.eenj(ptr));
      GC.KeepAlive(this);
      return this;
    }

    public unsafe RasterBrushHandle op_Assign(void* pointer)
    {
      // The argument is never read, so every call of this overload passes null to Reset.
      Reset(null);
      return this;
    }
  }
}
