using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	/// <summary>
	/// Interaction logic for NewClarityControl.xaml
	/// </summary>
	public partial class NewClarityControl : Grid
	{
		/// <summary>
		/// Builds the panel from its declared layout; named elements exist only after this call.
		/// </summary>
		public NewClarityControl()
		{
			InitializeComponent();
		}
	}
}
