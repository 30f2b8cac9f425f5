/*
 * Shows filler text on a preferences page as either a clickable label or an editable text box,
 * with its data source held as the DataContext. Clicking the label swaps in the focused text box.
 * Leaving the box while the text is empty swaps the label back. The first state depends on whether
 * text already exists.
 */
using System.Windows;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
	public partial class PrefFillerPage : PreferencesPage
	{
		public PrefFillerPage()
		{
			this.InitializeComponent();
			this.DataSource = new FillerPreferencesDataSource((IServiceProvider)Application.Current);

			this.PART_EditableTextBox.LostFocus += EditableTextBox_LostFocus;
			this.PART_Label.PreviewMouseDown += Label_PreviewMouseDown;

			Activate(!string.IsNullOrEmpty(this.DataSource.FillerText));
		}

		private void Activate(bool bVis)
		{
			// Hidden rather than Collapsed keeps each control's layout space, so swapping them
			// doesn't shift the page.
			this.PART_Label.Visibility = bVis ? Visibility.Hidden : Visibility.Visible;
			this.PART_EditableTextBox.Visibility = bVis ? Visibility.Visible : Visibility.Hidden;

			if (bVis)
			{
				this.PART_EditableTextBox.Focus();
			}
		}

		private void EditableTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(this.DataSource.FillerText))
			{
				Activate(false);
			}
		}

		private void Label_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			Activate(true);
		}

		/// <summary>
		/// Backed by DataContext, so no separate field can drift from it.
		/// </summary>
		private FillerPreferencesDataSource DataSource
		{
			get => (FillerPreferencesDataSource)DataContext;
			set => DataContext = value;
		}
	}
}
