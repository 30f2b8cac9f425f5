/*
 * Opaque 888-byte sequential value type whose only declared member is a private long.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Affinity;
using Velmelia;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

[StructLayout(LayoutKind.Sequential, Size = 888)]
unsafe internal struct GlitchTool
{
  private long data;
}
