using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster
{
	internal enum ColourSpace
	{
		RGB,
		CMYK,
		LAB,
	}
}
