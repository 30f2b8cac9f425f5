// Stands in for the native engine: the half of PhotoshopPlugins that reads the engine's plug-in
// registrations. The engine is not here: no plug-in is registered, so the lists are empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PhotoshopPlugins
    {
        /// <summary>
        /// The categories under which plug-ins are registered, in the engine's order.
        /// </summary>
        public static List<string> GetCategoryNames()
        {
            return new List<string>();
        }

        /// <summary>
        /// The plug-ins registered under the category.
        /// </summary>
        public static List<PhotoshopPluginWrapper> GetPlugins(string category)
        {
            return new List<PhotoshopPluginWrapper>();
        }
    }
}
