using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	internal enum CheckState
	{
		Unchecked,
		Checked,
		Mixed,
	}
}
