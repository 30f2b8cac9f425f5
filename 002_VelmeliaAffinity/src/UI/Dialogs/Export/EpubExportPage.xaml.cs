/*
 * Code-behind for the flowing ePub and ePub export pages, each only loading its XAML through
 * InitializeComponent.
 */
namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for FlowingEPubExportPage.xaml
	/// </summary>
	public partial class FlowingEPubExportPage : ExportPage
	{
		public FlowingEPubExportPage()
		{
			this.InitializeComponent();
		}
	}

	public partial class EPubExportPage : ExportPage
	{
		public EPubExportPage()
		{
			this.InitializeComponent();
		}
	}
}
