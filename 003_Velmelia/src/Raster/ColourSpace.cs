namespace Raster
{
	internal enum ColourSpace
	{
		RGB,
		CMYK,
		LAB,
	}
}
