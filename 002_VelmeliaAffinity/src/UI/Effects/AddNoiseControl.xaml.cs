using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	/// <summary>
	/// Interaction logic for AddNoiseControl.xaml
	/// </summary>
	public partial class AddNoiseControl : Grid
	{
		/// <summary>
		/// Loads the declared layout; named elements are null until this constructor runs.
		/// </summary>
		public AddNoiseControl()
		{
			InitializeComponent();
		}
	}
}
