/*
 * Opaque 72-byte sequential value type whose only declared member is a private int.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 72)]
unsafe internal struct DISPLAYCONFIG_PATH_INFO
{
  private int data;
}
