/*
 * Numbers units of measure with explicit hexadecimal values that skip 0x4 and 0xD.
 */
namespace Velmelia.Interop.Persona.Units
{
	public enum UnitType
	{
		Number = 0x0,
		Percentage = 0x1,
		Degree = 0x2,
		Radian = 0x3,
		Pixel = 0x5,
		Inch = 0x6,
		Point = 0x7,
		Millimeter = 0x8,
		Centimeter = 0x9,
		Meter = 0xA,
		Feet = 0xB,
		Yard = 0xC,
		Byte = 0xE,
		Kilobyte = 0xF,
		Megabyte = 0x10,
		Gigabyte = 0x11,
		Terabyte = 0x12,
		Petabyte = 0x13,
		Exabyte = 0x14,
		Zettabyte = 0x15,
		Yottabyte = 0x16,
		Kelvin = 0x18,
		/// <summary>
		/// Declaration order does not follow value: PerMille (0x17) is listed after Kelvin (0x18).
		/// </summary>
		PerMille = 0x17,
		Pica = 0x19,
		Kilometer = 0x1A,
		Mile = 0x1B,
	}
}
