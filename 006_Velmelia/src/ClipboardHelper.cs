using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native state of a clipboard opened for reading: Module1.@new allocates its 16 bytes,
/// Module1.ClipboardHelperInitialize clears it and Module1.ClipboardHelperOpen opens the clipboard.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public unsafe struct ClipboardHelper
{
    internal HWND__* m_hwndOwner;

    internal int m_isOpen;
}
