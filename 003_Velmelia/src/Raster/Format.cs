/*
 * Enumerates nineteen pixel format tags, from Unknown at 0 through LAB at 18.
 */
namespace Raster
{
	internal enum Format
	{
		Unknown,
		Rgba8,
		Bgra8,
		Rgba16,
		Rgba8sRGB,
		Bgra8sRGB,
		HSLA8,
		A8,
		A16,
		sRGBA64,
		RGBAF16,
		RGBAF32,
		Rgbu8,
		Lum8,
		Cmyk8,
		Lab8,
		RGB,
		CMYK,
		LAB,
	}
}
