/*
 * Opaque 64-byte sequential value type holding a private long.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 64)]
unsafe internal struct DISPLAYCONFIG_MODE_INFO
{
  private long data;
  /// <summary>
  /// Nested 48-byte explicit-layout union whose one long sits at offset 0.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Size = 48)]
  unsafe internal struct ModeUnion
  {
    [FieldOffset(0)]
    private long data;
  }
}
