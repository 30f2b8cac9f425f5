namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Used as a placeholder for a custom tab stop.
	/// </summary>
	public class TabStopPlaceholder
	{
	}
}
