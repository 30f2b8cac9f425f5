namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The identifier for the entry point which the application is executing
    /// </summary>
    public enum AppIdentifier
    {
        /// <summary>
        /// A vector entry point has been loaded
        /// </summary>
        Designer = 0,

        /// <summary>
        /// A raster entry point has been loaded
        /// </summary>
        Photo = 1,

        /// <summary>
        /// A page entry point has been loaded
        /// </summary>
        Publisher = 9,

        /// <summary>
        /// An unknown entry point has been loaded
        /// </summary>
        Unknown = 255
    }
}
