using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	public partial struct ContentImportResult
	{
	}
}
