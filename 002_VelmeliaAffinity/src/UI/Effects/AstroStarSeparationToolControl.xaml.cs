using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	/// <summary>
	/// Interaction logic for AstroStarSeparationToolControl.xaml
	/// </summary>
	public partial class AstroStarSeparationToolControl : Grid
	{
		/// <summary>
		/// Builds the panel from its declared layout; the layout is part of the same partial class.
		/// </summary>
		public AstroStarSeparationToolControl()
		{
			InitializeComponent();
		}
	}
}
