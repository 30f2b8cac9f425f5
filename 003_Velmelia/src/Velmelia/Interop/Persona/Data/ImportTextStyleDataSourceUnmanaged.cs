/*
 * Opaque 48-byte native class block; the long field covers only its first 8 bytes, and Size
 * reserves the other 40.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public unsafe struct ImportTextStyleDataSourceUnmanaged
    {
        private long _nativeData;
    }
}
