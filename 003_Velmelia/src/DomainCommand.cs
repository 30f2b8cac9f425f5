using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native base of the engine's document commands; the interop layer reads only its progress kind.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DomainCommand
{
	/// <summary>
	/// How a running command reports its progress.
	/// </summary>
	internal enum ProgressType
	{
		Indeterminate,
	}
}
