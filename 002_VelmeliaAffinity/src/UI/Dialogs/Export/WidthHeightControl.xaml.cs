/*
 * A StackPanel whose children and layout come entirely from its XAML markup, loaded in the
 * constructor.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	public partial class WidthHeightControl : StackPanel
	{
		public WidthHeightControl()
		{
			InitializeComponent();
		}
	}
}
