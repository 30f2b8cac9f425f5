namespace Velmelia.Interop.Persona.Resources.Schemes
{
    /// <summary>
    /// A colour scheme of the user interface: named colour entries and the accent colour.
    /// </summary>
    public interface IColourScheme
    {
        /// <summary>
        /// The entry of the given name, or null when the scheme has none.
        /// </summary>
        ISchemeColourEntry GetEntry(string name);

        string SchemeName { get; }

        /// <summary>
        /// Where the accent colour comes from.
        /// </summary>
        SchemeAccentColour AccentColourMode { get; set; }

        /// <summary>
        /// The user's accent colour, packed RGBA, used when AccentColourMode is UserDefined.
        /// </summary>
        uint AccentColour { get; set; }
    }
}
