/*
 * Export page tied to a plugin, whose name becomes the page name.
 */
namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using Velmelia.Interop.Persona;

	public class PluginExportPage : ExportPage
	{
	    private Plugin m_plugin;

		public PluginExportPage()
		{
		}

		public Plugin Plugin
        {
            get { return m_plugin; }
            set 
            {
                m_plugin = value;
				// The page name is the plugin name upper-cased, so a plugin named WebP gives WEBP;
				// setting null empties it.
				this.PageName = (m_plugin != null) ? m_plugin.Name.ToUpper() : string.Empty;
            }
        }
	}
}
