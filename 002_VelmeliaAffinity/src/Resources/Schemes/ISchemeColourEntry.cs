namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// An entry in the colour theme list.
	/// </summary>
	public interface ISchemeColourEntry
	{
		/// <summary>
		/// Get the background colour for the entry
		/// </summary>
		uint Background { get; }

		/// <summary>
		/// Get the foreground colour for the entry
		/// </summary>
		uint Foreground { get; }
	}
}
