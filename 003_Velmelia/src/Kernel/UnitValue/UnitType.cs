namespace Kernel.UnitValue
{
	/// <summary>
	/// The engine's unit types, as the context bar items name them. Pixels keeps the number of
	/// <see cref="Velmelia.Interop.Persona.Units.UnitType.Pixel"/>; DPI has no counterpart there.
	/// </summary>
	public enum UnitType
	{
		UT_INVALID = -1,
		DPI = 4,
		Pixels = 5,
	}
}
