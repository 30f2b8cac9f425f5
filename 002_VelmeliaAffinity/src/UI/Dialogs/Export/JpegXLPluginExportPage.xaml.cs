namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for JpegXLPluginExportPage.xaml
	/// </summary>
	public partial class JpegXLPluginExportPage : PluginExportPage
	{
		/// <summary>
		/// This loads the XAML option page for the JPEG XL plugin.
		/// </summary>
		public JpegXLPluginExportPage()
		{
			this.InitializeComponent();
		}
    }
}
