namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for DwgExportPage.xaml
	/// </summary>
	public partial class DwgExportPage : ExportPage
	{
		/// <summary>
		/// This loads the XAML option page for DWG export.
		/// </summary>
		public DwgExportPage()
		{
			this.InitializeComponent();
		}
	}
}
