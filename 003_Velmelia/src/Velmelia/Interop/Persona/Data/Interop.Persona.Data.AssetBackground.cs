namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The background colour for the asset.
    /// </summary>
    public enum AssetBackground
    {
        // Background colour is determined automatically (it will be dark or light based on the asset).
        Auto = 0,

        // Force a dark background.
        Dark = 1,

        // Force a light background.
        Light = 2,
    }
}
