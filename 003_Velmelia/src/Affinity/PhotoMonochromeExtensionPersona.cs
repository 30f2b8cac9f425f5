/*
 * Opaque 360-byte sequential value type, exposing no fields; its single long is private.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;
using Affinity;

namespace Affinity
{
  [StructLayout(LayoutKind.Sequential, Size = 360)]
  unsafe internal struct PhotoMonochromeExtensionPersona
  {
    private long data;
  }
}
