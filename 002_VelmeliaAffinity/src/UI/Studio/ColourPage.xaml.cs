using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the colour studio page: a colour editor over the fill context, which the colour
	/// chooser opened from the page edits too.
	/// </summary>
	public partial class ColourPage : Border
	{
		public ColourPage()
		{
			InitializeComponent();

			DataContext = new FillContextDataSource(null, false);
		}

		private void ColourChooser_Click(object sender, RoutedEventArgs e)
		{
			Application.Current.GetService<PanelService>().ShowColourChooser((FillContextDataSource)DataContext);
		}
	}
}
