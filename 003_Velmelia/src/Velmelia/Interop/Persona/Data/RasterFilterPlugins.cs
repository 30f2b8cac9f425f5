namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Container class for Raster Filter Plugins
    /// </summary>
    public partial class RasterFilterPlugins
    {       
    }
}
