/*
 * Shows the About dialog as a modeless window. It closes when the window loses activation, on any
 * mouse-button release over it, or when Escape is released. Each of these three event handlers
 * sends the window to CloseAboutDialog.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class ShowAboutDialogCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			// The true argument is passed unchanged to the AboutDialog constructor.
			AboutDialog about = new AboutDialog(true);

			about.Deactivated += AboutDialog_Deactivated;
			about.KeyUp += AboutDialog_KeyUp;
			about.MouseUp += AboutDialog_MouseUp;

			about.Show();
		}

		private void AboutDialog_MouseUp(object sender, MouseButtonEventArgs e)
		{
			AboutDialog dialog = (AboutDialog)sender;
			CloseAboutDialog(dialog);
		}

		private void AboutDialog_Deactivated(object sender, EventArgs e)
		{
			AboutDialog dialog = (AboutDialog)sender;
			CloseAboutDialog(dialog);
		}

		private void AboutDialog_KeyUp(object sender, KeyEventArgs e)
		{
			// Other keys are ignored, so only a released Escape closes the dialog.
			if (e.Key == Key.Escape)
			{
				AboutDialog dialog = (AboutDialog)sender;
				CloseAboutDialog(dialog);				
			}
		}

		/// <summary>
		/// All three handlers are detached before Close. After that, no further Deactivated, KeyUp
		/// or MouseUp event from this window reaches the command.
		/// </summary>
		private void CloseAboutDialog(AboutDialog dialog)
		{
			dialog.Deactivated -= AboutDialog_Deactivated;
			dialog.KeyUp -= AboutDialog_KeyUp;
			dialog.MouseUp -= AboutDialog_MouseUp;

			dialog.Close();
		}
	}
}
