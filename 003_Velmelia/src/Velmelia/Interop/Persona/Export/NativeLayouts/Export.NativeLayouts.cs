/*
 * Declares five opaque value types. Each is fixed at eight bytes, is marked as a native C++ class,
 * and has no member that managed code can reach.
 */
namespace Velmelia.Interop.Persona.Export.NativeLayouts
{
    /// <summary>
    /// Size = 8 equals the width of the single long field, so the struct occupies exactly eight
    /// bytes and its contents stay hidden behind a private field; the other four types repeat this
    /// same layout.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecordOne
    {
        private long data;
    }

    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecordTwo
    {
        private long data;
    }

    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecordThree
    {
        private long data;
    }

    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecordFour
    {
        private long data;
    }

    [System.Runtime.CompilerServices.NativeCppClassAttribute]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecordFive
    {
        private long data;
    }
}
