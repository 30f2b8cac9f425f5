/*
 * Dialog for naming a develop preset and choosing which parameter rows it includes. The rows bind
 * through DataContext, and the accept button is enabled only while the name contains
 * non-whitespace text.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class DevelopPresetEditorDialog : AffinityDialog
	{
		public DevelopPresetEditorDialog(string title, string name, ObservableCollection<DevelopPresetParameter> parameterRows)
		{
			InitializeComponent();

			Title = title;
			// The caller's collection reference is kept, so checkbox edits change the caller's
			// rows directly.
			ParameterRows = parameterRows;

			DataContext = this;
			PresetNameTextBox.Text = name;
			PresetNameTextBox.Focus();
			PresetNameTextBox.SelectAll();

			UpdateAcceptButton();
		}

		public ObservableCollection<DevelopPresetParameter> ParameterRows { get; private set; }

		/// <summary>
		/// Trimmed on read, so "  Warm " becomes "Warm".
		/// </summary>
		public string PresetName => PresetNameTextBox.Text.Trim();

		private void EnableAllButton_Click(object sender, RoutedEventArgs e)
		{
			SetAllParameters(true);
		}

		private void DisableAllButton_Click(object sender, RoutedEventArgs e)
		{
			SetAllParameters(false);
		}

		private void SetAllParameters(bool enabled)
		{
			foreach (DevelopPresetParameter row in ParameterRows)
			{
				// Only parameter rows are toggled; other rows keep their checked state.
				if (row.IsParameter)
				{
					row.IsChecked = enabled;
				}
			}
		}

		private void PresetNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			UpdateAcceptButton();
		}

		private void UpdateAcceptButton()
		{
			// Guards calls made before the button field is connected, such as TextChanged raised
			// during InitializeComponent.
			if (AcceptButton != null)
			{
				AcceptButton.IsEnabled = !string.IsNullOrWhiteSpace(PresetNameTextBox.Text);
			}
		}
	}
}
