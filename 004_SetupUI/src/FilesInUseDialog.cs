/*
 * Builds a modal window in code, with no markup, for one FilesInUse question. App shows it with
 * ShowDialog on the UI thread, then passes Result to FilesInUse.SetResult. Each button records its
 * own answer and closes the window, and the window is laid out as a single vertical panel.
 */
using System.Windows;
using System.Windows.Controls;

using SetupUI.Resources.Strings;

namespace SetupUI {
	/// <summary>
	/// Asks what to do about the applications that hold files the installer must replace. Closing
	/// the window without choosing answers Cancel.
	/// </summary>
	public class FilesInUseDialog : Window {
		public FilesInUseDialog(FilesInUse filesInUse) {
			Result = FilesInUse.Result.Cancel;

			Title = Strings.SetupTitle;
			Width = 420;
			SizeToContent = SizeToContent.Height;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;

			TextBlock message = new TextBlock();
			message.Text = Strings.FilesInUseMessage;
			message.TextWrapping = TextWrapping.Wrap;

			ListBox appNames = new ListBox();
			// The list shows the names held by FilesInUse and is capped in height, so a long list
			// scrolls inside the window.
			appNames.ItemsSource = filesInUse.AppNames;
			appNames.Margin = new Thickness(0, 8, 0, 8);
			appNames.MaxHeight = 200;

			StackPanel buttons = new StackPanel();
			buttons.Orientation = Orientation.Horizontal;
			buttons.HorizontalAlignment = HorizontalAlignment.Right;
			buttons.Children.Add(CreateButton(Strings.CloseApplicationsButton, FilesInUse.Result.Close));
			buttons.Children.Add(CreateButton(Strings.RetryButton, FilesInUse.Result.Retry));
			buttons.Children.Add(CreateButton(Strings.IgnoreButton, FilesInUse.Result.Ignore));
			buttons.Children.Add(CreateButton(Strings.CancelButton, FilesInUse.Result.Cancel));

			StackPanel panel = new StackPanel();
			panel.Margin = new Thickness(12);
			panel.Children.Add(message);
			panel.Children.Add(appNames);
			panel.Children.Add(buttons);
			Content = panel;
		}

		public FilesInUse.Result Result { get; private set; }

		Button CreateButton(string text, FilesInUse.Result result) {
			Button button = new Button();
			button.Content = text;
			button.MinWidth = 80;
			button.Margin = new Thickness(8, 0, 0, 0);
			// Result is set before Close, so ShowDialog has returned with the chosen answer by the
			// time the caller reads it.
			button.Click += (sender, e) => {
				Result = result;
				Close();
			};
			return button;
		}
	}
}
