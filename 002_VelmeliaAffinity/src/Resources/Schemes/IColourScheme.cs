namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Interface definition that all colour schemes must support.
	/// </summary>
	public interface IColourScheme
	{
		/// <summary>
		/// Get the scheme colour entry for a particular name.
		/// </summary>
		/// <param name="name">Name of the entry to return</param>
		/// <returns>The scheme colour entry</returns>
		ISchemeColourEntry this[string name] { get; }

		/// <summary>
		/// Get the name of the scheme.
		/// </summary>
		string SchemeName { get; }
	}
}
