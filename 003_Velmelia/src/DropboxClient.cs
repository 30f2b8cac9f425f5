using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The engine's Dropbox client, only ever held by pointer; its layout is the engine's.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DropboxClient
{
}
