using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	internal enum TopLevelItemType
	{
		Spread,
		Page,
		Artboard,
	}
}
