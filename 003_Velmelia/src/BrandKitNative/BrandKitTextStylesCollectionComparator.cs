using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BrandKitNative
{
    /// <summary>
    /// The engine's comparator of text style collections, only ever held by pointer; its layout is
    /// the engine's.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BrandKitTextStylesCollectionComparator
    {
    }
}
