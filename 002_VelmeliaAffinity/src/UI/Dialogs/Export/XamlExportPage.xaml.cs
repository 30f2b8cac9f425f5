/*
 * ExportPage subclass whose constructor only loads its XAML layout via InitializeComponent.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	public partial class XamlExportPage : ExportPage
	{
		#region Constructors

		public XamlExportPage()
		{
			InitializeComponent();
		}

		#endregion Constructors
	}
}
