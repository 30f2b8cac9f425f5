namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for TgaExportPage.xaml
	/// </summary>
	public partial class TgaExportPage : ExportPage
	{
		/// <summary>
		/// This loads the XAML option page for TGA export.
		/// </summary>
		public TgaExportPage()
		{
			InitializeComponent();
		}
	}
}
