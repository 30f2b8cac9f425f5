// Stands in for the native engine: the half of RasterFilterPlugins that reads the engine's raster
// filter plug-ins. The engine is not here: no plug-in is loaded, so the list is empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class RasterFilterPlugins
    {
        /// <summary>
        /// The raster filter plug-ins that the engine loaded.
        /// </summary>
        public static List<RasterFilterPluginWrapper> GetAllPlugins()
        {
            return new List<RasterFilterPluginWrapper>();
        }
    }
}
