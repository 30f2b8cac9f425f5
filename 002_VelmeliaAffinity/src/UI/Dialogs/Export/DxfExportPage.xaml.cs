namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for DxfExportPage.xaml
	/// </summary>
	public partial class DxfExportPage : ExportPage
	{
		/// <summary>
		/// This loads the XAML option page for DXF export.
		/// </summary>
		public DxfExportPage()
		{
			this.InitializeComponent();
		}
	}
}
