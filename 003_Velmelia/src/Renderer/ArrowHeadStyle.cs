using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Renderer
{
	internal enum ArrowHeadStyle
	{
	}
}
