using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Block that the print preview helper allocates and zeroes; the progress callback stays null until native code sets it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public unsafe struct PrintPreviewUnmanaged
{
	public void* ProgressCallback;
}
