/*
 * Forwards the footer's Apply and Cancel button clicks to the effect tool panel data source that
 * the grid inherits or holds as its DataContext.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	public partial class FooterControl : Grid
	{
		public FooterControl()
		{
			InitializeComponent();
		}

		private void ApplyButton_Click(object sender, RoutedEventArgs e)
		{
			// The DataContext must be an EffectToolPanelDataSource at click time, or this cast
			// throws.
			EffectToolPanelDataSource ds = (EffectToolPanelDataSource)DataContext;
			ds.OnApply();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			EffectToolPanelDataSource ds = (EffectToolPanelDataSource)DataContext;
			ds.OnCancel();
		}
	}
}
