/*
 * ExportPage subclass adding no members; the constructor only loads the XAML-declared controls
 * through InitializeComponent.
 */
using System.Windows.Automation;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	public partial class PdfExportPage : ExportPage
	{
		#region Constructors

		public PdfExportPage()
		{
			InitializeComponent();
		}

		#endregion Constructors
	}
}
