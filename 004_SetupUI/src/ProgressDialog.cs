/*
 * Renders an operation's state by reading its properties again on each refresh. App calls
 * UpdateFromOperation on the UI thread after every Updated event. Each call switches the controls
 * between a running view with a Cancel button and a finished view with a Close button. The single
 * button's meaning follows the same switch.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using SetupUI.Resources.Strings;

namespace SetupUI {
	/// <summary>
	/// Shows an operation's status and progress, then its result. Cancel asks a Windows Installer
	/// operation to abort; the dialog only closes once the operation has finished.
	/// </summary>
	public class ProgressDialog : Window {
		public ProgressDialog(Operation operation) {
			m_operation = operation;

			Title = Strings.SetupTitle;
			Width = 480;
			SizeToContent = SizeToContent.Height;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			m_button.Click += OnButtonClick;
			m_button.HorizontalAlignment = HorizontalAlignment.Right;
			m_button.MinWidth = 80;
			m_progressBar.Height = 16;
			m_progressBar.Margin = new Thickness(0, 8, 0, 8);
			m_statusText.TextWrapping = TextWrapping.Wrap;
			m_errorText.TextWrapping = TextWrapping.Wrap;

			StackPanel panel = new StackPanel();
			panel.Margin = new Thickness(12);
			panel.Children.Add(m_statusText);
			panel.Children.Add(m_progressBar);
			panel.Children.Add(m_errorText);
			panel.Children.Add(m_button);
			Content = panel;

			// Fills the controls before the first Updated event arrives, so a new dialog already
			// shows the current status or result.
			UpdateFromOperation();
		}

		public void UpdateFromOperation() {
			if(m_operation.Finished) {
				string text = m_operation.ResultText;
				PrerequisiteOperation prerequisite = m_operation as PrerequisiteOperation;
				// For a prerequisite, Succeeded outranks ResultText, and the standard success
				// message replaces whatever text the operation left.
				if(prerequisite != null && prerequisite.Succeeded) {
					text = Strings.SuccessResultMessage;
				}
				if(m_operation.WantReboot) {
					text += "\n" + Strings.RebootRequiredMessage;
				}
				m_statusText.Text = text;
				m_progressBar.Visibility = Visibility.Collapsed;
				m_button.Content = Strings.CloseButton;
				m_button.IsEnabled = true;
			} else {
				m_statusText.Text = m_operation.StatusText;
				m_progressBar.Visibility = Visibility.Visible;
				m_progressBar.IsIndeterminate = !m_operation.HasProgress;
				m_progressBar.Value = m_operation.ProgressPercent;
				m_button.Content = Strings.CancelButton;
				// Only a Windows Installer operation can be aborted, and after one Cancel the
				// button stays disabled on every later refresh.
				m_button.IsEnabled = m_operation is MsiOperation && !m_cancelled;
			}
			// A null ErrorText becomes an empty string, which hides the error line.
			m_errorText.Text = m_operation.ErrorText ?? "";
			m_errorText.Visibility = string.IsNullOrEmpty(m_errorText.Text) ? Visibility.Collapsed : Visibility.Visible;
		}

		void OnButtonClick(object sender, RoutedEventArgs e) {
			if(m_operation.Finished) {
				Close();
				return;
			}
			MsiOperation msiOperation = m_operation as MsiOperation;
			if(msiOperation != null) {
				Log.WriteLine("Cancel requested");
				msiOperation.Abort();
				// Sets the flag so that later refreshes keep Cancel disabled while the abort is
				// carried out.
				m_cancelled = true;
				m_button.IsEnabled = false;
			}
		}

		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			if(!m_operation.Finished) {
				// This also stops the title-bar close button while the operation runs, so App's
				// Closed handler only runs once the operation has finished.
				e.Cancel = true;
			}
		}

		Operation m_operation;
		bool m_cancelled;
		TextBlock m_statusText = new TextBlock();
		ProgressBar m_progressBar = new ProgressBar();
		TextBlock m_errorText = new TextBlock();
		Button m_button = new Button();
	}
}
