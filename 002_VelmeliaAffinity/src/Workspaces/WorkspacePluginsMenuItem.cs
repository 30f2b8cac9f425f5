/*
 * Builds a plugins submenu with one child submenu per Photoshop-plugin category, followed by the
 * raster filter plugins as top-level entries. The constructor subscribes to the plugin settings,
 * so a change to AllowUnknownPlugins raises OnItemsChanged. The items are rebuilt on each Expand,
 * and the setting is read again every time.
 */
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;
using Data = Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Plugins menu item; expand populates it with the installed plugins
    /// </summary>
    public class WorkspacePluginsMenuItem : WorkspaceDynamicMenuItems
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspacePluginsMenuItem"/> class.
        /// </summary>
        public WorkspacePluginsMenuItem()
        {
            Velmelia.Interop.Persona.Settings.PhotoshopPluginsSettings pluginsSettings = Application.Current.GetSettings<Velmelia.Interop.Persona.Settings.PhotoshopPluginsSettings>();
            pluginsSettings.PropertyChanged += Settings_PropertyChanged;
        }
        private void Settings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only this property name triggers a refresh; changes to any other setting are
            // ignored.
            if (e.PropertyName == "AllowUnknownPlugins")
                OnItemsChanged();
        }
       

        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {

            return CreateItems();

        }

        private IEnumerable<WorkspaceMenuItem> CreateItems()
        {
            // The setting is read at build time, so a change takes effect at the next expansion.
            bool allowUnknownPlugins = Application.Current.GetSettings<Velmelia.Interop.Persona.Settings.PhotoshopPluginsSettings>().AllowUnknownPlugins;
            List<WorkspaceMenuItem> SubItems = new List<WorkspaceMenuItem>();
            List<string> categories = Data.PhotoshopPlugins.GetCategoryNames();
            foreach (string cat in categories)
            {
                List<WorkspaceMenuItem> MenuItems = new List<WorkspaceMenuItem>();
                foreach (Data.PhotoshopPluginWrapper plugin in Data.PhotoshopPlugins.GetPlugins(cat))
                {
                    // Unknown plugins appear only when the setting allows them; any status other
                    // than Working or Unknown is always hidden.
                    if (plugin.Status == Data.PhotoshopPluginStatus.Working || (plugin.Status == Data.PhotoshopPluginStatus.Unknown && allowUnknownPlugins))
                        MenuItems.Add(new WorkspaceMenuItem(plugin.Name, typeof(Velmelia.Interop.Persona.Commands.PhotoshopPluginCommand), plugin));
                }
                // A category with no visible plugin is left out, so no empty category submenu
                // appears.
                if (MenuItems.Count > 0)
                {
                    SubItems.Add(new WorkspaceMenuItem(cat, MenuItems));
                }

            }

            // Filter plugins come after all category submenus. They sit at the top level and have
            // no status check.
            List<Data.RasterFilterPluginWrapper> FilterPlugins = Velmelia.Interop.Persona.Data.RasterFilterPlugins.GetAllPlugins();
            foreach (Data.RasterFilterPluginWrapper filterPlugin in FilterPlugins)
            {
                SubItems.Add(new WorkspaceMenuItem(filterPlugin.Name, typeof(Velmelia.Interop.Persona.Commands.RasterFilterPluginCommand), filterPlugin));
            }

            // When there is nothing to show, the method returns null rather than an empty list.
            if (SubItems.Count == 0)
                SubItems = null;

            return SubItems;
        }

    }
}
