/*
 * Seven values with implicit numbering, from Master as 0 to Magentas as 6.
 */
namespace Velmelia.Interop.Persona.Data
{
	public enum HslGroup
	{
		Master,
		Reds,
		Yellows,
		Greens,
		Cyans,
		Blues,
		Magentas
	}
}
