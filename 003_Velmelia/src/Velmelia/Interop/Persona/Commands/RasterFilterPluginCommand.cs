namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Command for launching a Raster Filter Plugin.
    /// </summary>
    public class RasterFilterPluginCommand : ViewCommand
    {       
    }
}
