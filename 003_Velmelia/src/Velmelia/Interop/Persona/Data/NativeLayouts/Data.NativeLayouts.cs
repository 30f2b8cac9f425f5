/*
 * Declares an opaque eight-byte value type marked as a native C++ class for interop.
 */
namespace Velmelia.Interop.Persona.Data.NativeLayouts
{
    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeDataBlock
    {
        private long data;
    }
}
