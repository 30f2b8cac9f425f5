/*
 * Code-behind for a layer-selection dialog: it loads its XAML layout and binds it to the given
 * data source, with no logic of its own.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for MacroSelectLayerDialog.xaml
	/// </summary>
	public partial class MacroSelectLayerDialog : AffinityDialog
	{
		public MacroSelectLayerDialog(MacroSelectLayerDataSource dataSource)
		{
			InitializeComponent();
			DataContext = dataSource;
		}
	}
}
