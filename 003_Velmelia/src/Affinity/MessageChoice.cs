using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	internal enum MessageChoice
	{
		OK,
	}
}
