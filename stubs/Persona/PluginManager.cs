// Stands in for the native engine: the engine loads the plugins and lists those that export
// raster files. The engine is not here: no plugin is loaded, so the list is empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
    public static class PluginManager
    {
        public static List<Plugin> GetRasterExportPlugins()
        {
            return new List<Plugin>();
        }
    }
}
