/*
 * Gives the readout a new RawReadoutDataSource each time it becomes visible and drops it when
 * hidden, so its bindings only have a source while shown.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Interaction logic for RawReadout.xaml
	/// </summary>
	public partial class RawReadout : Border
	{
		public RawReadout()
		{
			InitializeComponent();
			this.IsVisibleChanged += OnIsVisibleChanged;
		}

		private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.IsVisible)
			{
				this.DataContext=new RawReadoutDataSource();
			}
			else
			{
				this.DataContext = null;
			}
		}
	}
}
