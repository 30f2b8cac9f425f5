/*
 * Opaque 32-byte sequential value type holding a private int, with a nested 4-byte explicit-layout
 * union.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 32)]
unsafe internal struct _DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO
{
  private int data;
  [StructLayout(LayoutKind.Explicit, Size = 4)]
  unsafe internal struct ValueUnion
  {
    /// <summary>
    /// The union's only field starts at offset 0.
    /// </summary>
    [FieldOffset(0)]
    private int data;
    /// <summary>
    /// Nested struct declared at 4 bytes, the same size as the enclosing union.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    unsafe internal struct Bits
    {
      private int data;
    }
  }
}
