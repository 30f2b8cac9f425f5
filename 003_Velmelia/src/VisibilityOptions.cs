/*
 * Declares a public opaque native C++ type of 40 bytes, with no fields exposed to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
public struct VisibilityOptions
{
}
