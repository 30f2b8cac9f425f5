using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	/// <summary>
	/// Interaction logic for VoronoiControl.xaml
	/// </summary>
	public partial class VoronoiControl : Grid
	{
		/// <summary>
		/// Loads the declared layout; named elements are null until this constructor runs.
		/// </summary>
		public VoronoiControl()
		{
			InitializeComponent();
		}
	}
}
