using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster
{
	/// <summary>
	/// One 8-bit RGBA pixel; R, G, B and A hand out the address of their channel so callers can read or write it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	public unsafe struct RasterPixel
	{
		private byte m_r;

		private byte m_g;

		private byte m_b;

		private byte m_a;

		public byte* R()
		{
			fixed (byte* channel = &m_r)
			{
				return channel;
			}
		}

		public byte* G()
		{
			fixed (byte* channel = &m_g)
			{
				return channel;
			}
		}

		public byte* B()
		{
			fixed (byte* channel = &m_b)
			{
				return channel;
			}
		}

		public byte* A()
		{
			fixed (byte* channel = &m_a)
			{
				return channel;
			}
		}
	}
}
