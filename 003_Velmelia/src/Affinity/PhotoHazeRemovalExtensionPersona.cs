/*
 * Opaque 360-byte sequential value type whose only declared member, a long, is private.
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
  unsafe internal struct PhotoHazeRemovalExtensionPersona
  {
    private long data;
  }
}
