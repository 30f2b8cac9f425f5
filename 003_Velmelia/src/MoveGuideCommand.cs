/// <summary>
/// Native C++ type fixed at 104 bytes; the long fills 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 104)]
internal struct MoveGuideCommand
{
	private long m_storage;
}
