using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	internal enum FillContextType
	{
		Fill,
		Stroke,
		Solid,
		Line,
	}
}
