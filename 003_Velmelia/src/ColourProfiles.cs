/// <summary>
/// Native C++ type fixed at 56 bytes; the long fills 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
internal struct ColourProfiles
{
	private long m_storage;
}
