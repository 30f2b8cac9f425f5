/*
 * ExportPage subclass with no logic beyond a constructor that loads its XAML layout via
 * InitializeComponent.
 */
using System.Windows.Automation;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	public partial class PsdExportPage : ExportPage
	{
		#region Constructors

		public PsdExportPage()
		{
			InitializeComponent();
		}

		#endregion Constructors
	}
}
