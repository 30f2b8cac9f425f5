/*
 * An 8-byte struct holding one long, whose assignment and release are passed by pointer to
 * Module1.dgqv and Module1.dgst.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct NativeValue2
  {
    private long value;

    [SpecialName]
    public static unsafe void AssignFrom(NativeValue2* target, NativeValue2* source)
    {
      // A null target returns without calling Module1.dgqv; the source pointer is not checked
      // here.
      if (target == null)
        return;
      Module1.dgqv(target, source);
    }

    [SpecialName]
    public static unsafe void Release(NativeValue2* target)
    {
      Module1.dgst(target);
    }
  }
}
