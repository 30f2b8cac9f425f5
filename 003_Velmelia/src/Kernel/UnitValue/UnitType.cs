namespace Kernel.UnitValue
{
	/// <summary>
	/// The engine's unit types, as the context bar items name them. Values that
	/// <see cref="Velmelia.Interop.Persona.Units.UnitType"/> also has keep its numbers.
	/// </summary>
	public enum UnitType
	{
		UT_INVALID = -1,
		Pixels = 5,
		DPI = 4,
	}
}
