/*
 * ExportPage subclass whose constructor only calls InitializeComponent, so its layout comes
 * entirely from the XAML.
 */
using System.Windows.Automation;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	public partial class PngExportPage : ExportPage
	{
		#region Constructors

		public PngExportPage()
		{
			InitializeComponent();
		}

		#endregion Constructors
	}
}
