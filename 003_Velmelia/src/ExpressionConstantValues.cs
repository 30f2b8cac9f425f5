using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ExpressionConstantValues
{
	/// <summary>
	/// How many constant values the block holds.
	/// </summary>
	internal uint numValues;
}
