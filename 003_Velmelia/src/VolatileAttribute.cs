/// <summary>
/// Native C++ type fixed at 16 bytes; the long fills 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct VolatileAttribute
{
	private long m_storage;
}
