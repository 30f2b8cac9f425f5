using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BrandKitNative
{
    /// <summary>
    /// The engine's slot that holds a handle to a brand kit object; its layout is the engine's.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GarnetHandle
    {
    }
}
