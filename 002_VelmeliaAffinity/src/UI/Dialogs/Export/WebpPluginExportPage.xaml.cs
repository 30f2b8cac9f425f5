namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for WebPPluginExportPage.xaml
	/// </summary>
	public partial class WebPPluginExportPage : PluginExportPage
	{
		/// <summary>
		/// This loads the XAML option page for the WebP plugin.
		/// </summary>
		public WebPPluginExportPage()
		{
			this.InitializeComponent();
		}
	}
}
