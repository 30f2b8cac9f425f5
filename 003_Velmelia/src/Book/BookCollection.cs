using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Book
{
    /// <summary>
    /// The engine's collection of open books, only ever held by pointer; its layout is the engine's.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BookCollection
    {
    }
}
