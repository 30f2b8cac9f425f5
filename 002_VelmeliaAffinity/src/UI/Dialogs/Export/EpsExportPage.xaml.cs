namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for EpsExportPage.xaml
	/// </summary>
	public partial class EpsExportPage : ExportPage
	{
		/// <summary>
		/// This loads the XAML option page for EPS export.
		/// </summary>
		public EpsExportPage()
		{
			this.InitializeComponent();
		}
    }
}
