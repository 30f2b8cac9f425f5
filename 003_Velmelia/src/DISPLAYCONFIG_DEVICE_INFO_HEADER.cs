/*
 * Opaque 20-byte sequential value type whose only declared member is a private int.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 20)]
unsafe internal struct DISPLAYCONFIG_DEVICE_INFO_HEADER
{
  private int data;
}
