using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RasterTools
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal unsafe struct ProceduralTextureTool
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct State
		{
			/// <summary>
			/// The block of equations the tool applies, or null.
			/// </summary>
			internal Equations* equations;
		}

		/// <summary>
		/// The native block that holds the tool's equations.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct Equations
		{
			internal uint numEquations;
		}
	}
}
