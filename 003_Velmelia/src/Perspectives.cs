/// <summary>
/// Native C++ type fixed at 32 bytes; the long fills 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
internal struct Perspectives
{
	private long m_storage;
}
