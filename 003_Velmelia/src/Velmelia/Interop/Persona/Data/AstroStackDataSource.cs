namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The astro stack tool's settings, files and stacked images, which the engine keeps for each
    /// tool: each member takes the tool it works on and is carried out by the engine.
    /// </summary>
    public partial class AstroStackDataSource : System.Object
    {
        public AstroStackDataSource() {}
    }
}
