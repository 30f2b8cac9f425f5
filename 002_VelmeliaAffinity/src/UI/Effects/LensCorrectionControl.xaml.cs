using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	/// <summary>
	/// Interaction logic for LensCorrectionControl.xaml
	/// </summary>
	public partial class LensCorrectionControl : Grid
	{
		/// <summary>
		/// Builds the panel from its declared layout; named elements exist only after this call.
		/// </summary>
		public LensCorrectionControl()
		{
			InitializeComponent();
		}
	}
}
