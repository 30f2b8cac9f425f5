/*
 * Lists three colour spaces as enum values numbered 0, 1 and 2.
 */
namespace Raster
{
	public enum ColourSpace
	{
		RGB,
		CMYK,
		LAB,
	}
}
