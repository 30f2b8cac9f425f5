/*
 * Opaque 420-byte sequential value type whose only declared member is a private int.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 420)]
unsafe internal struct DISPLAYCONFIG_TARGET_DEVICE_NAME
{
  private int data;
}
