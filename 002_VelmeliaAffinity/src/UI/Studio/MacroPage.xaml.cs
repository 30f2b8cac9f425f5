/*
 * Creates a new MacroPageDataSource each time the page becomes visible, then disposes and drops it
 * when the page is hidden. Checking a macro property's toggle asks for a name in a dialog, and
 * cancelling clears the favourite flag. Each options button opens its popup bound to the button's
 * data context, and that context is cleared again when the popup closes.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using R = Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Interaction logic for MacroPage.xaml
	/// </summary>
	public partial class MacroPage : Border
	{
		private MacroPageDataSource DataSource
		{
			get { return (MacroPageDataSource)DataContext; }
			set
			{
				DataContext = value;
			}
		}
		
		public MacroPage()
		{
			InitializeComponent();

			IsVisibleChanged += Page_IsVisibleChanged;
		}

		private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				// A new instance on every show means no source state carries over from an earlier
				// showing.
				DataSource = new MacroPageDataSource();
			}
			else
			{
				DataSource.Dispose();
				DataSource = null;
			}
		}

		private void ToggleEye_Clicked(object sender, RoutedEventArgs e)
		{
			ToggleButton tb = sender as ToggleButton;
			if (tb.IsChecked == true)
			{
				// Ask for name if checked 'on'
				MacroPageDataSource.MacroItemProperty property = tb.CommandParameter as MacroPageDataSource.MacroItemProperty;
				ItemNameDialog nd = new ItemNameDialog();

				// Use the property value as the default if we don't have a name yet
				nd.InitializeDialog("", R.StringTable.MacroPropertyNameDialog_Text, property.Property.Name, null);
				if (nd.ShowDialog() == true)
				{
					property.Property.Name = nd.ItemName;
				}
				else
				{
					// Unchecked this property
					property.IsFavourite = false;
				}
			}
		}

		private void OptionsButton_Click(object sender, RoutedEventArgs e)
		{
			// Open the options popup
			Button b = sender as Button;
			FrameworkPopup p = b.CommandParameter as FrameworkPopup;
			// The popup is bound to the clicked row's item only while it is open;
			// OptionsPopup_Closed sets it back to null.
			p.DataContext = b.DataContext;
			p.IsOpen = true;
		}

        private void OptionsPopup_Closed(object sender, EventArgs e)
        {
			FrameworkPopup p = sender as FrameworkPopup;
			p.DataContext = null;
        }
    }
}
