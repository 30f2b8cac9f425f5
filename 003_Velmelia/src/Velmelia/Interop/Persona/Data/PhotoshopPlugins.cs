using Velmelia.Win32;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Contains data from the Photoshop plug-in registrations.
    /// </summary>
    public partial class PhotoshopPlugins
    {
        /// <summary>
        /// Returns a list of all Photoshop plugins available, across all categories.
        /// </summary>
        public static IReadOnlyList<PhotoshopPluginWrapper> GetAllPlugins()
        {
            // Flattens all categories into one list in category order. A plugin registered under
            // two categories appears twice, and no categories gives an empty list.
            List<PhotoshopPluginWrapper> allPlugins = new List<PhotoshopPluginWrapper>();

            foreach (string category in GetCategoryNames())
            {
                foreach (PhotoshopPluginWrapper plugin in GetPlugins(category))
                {
                    allPlugins.Add(plugin);
                }
            }

            return allPlugins;
        }
    }
}
