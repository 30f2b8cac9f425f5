/*
 * Toggles whether the main window's tool host is docked, as a checkable command whose check state
 * mirrors the IsDocked flag. It is only available when the main window is an AffinityWindow whose
 * tool host is showing.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.Commands
{
	/// <summary>
	/// Dock or undock all tools.
	/// </summary>
	public class DockToolsCommand : Command
	{
		public override bool IsCheckable
		{
			get { return true; }
		}

		#region Command/Handler

		public override bool CanExecute(object parameter)
		{
			AffinityWindow window = Application.Current.MainWindow as AffinityWindow;
			return window != null && window.Toolhost.IsShowing;
		}

		public override void Execute(object parameter)
		{
			AffinityWindow window = Application.Current.MainWindow as AffinityWindow;
			if (window != null)
			{
				// Flips the current state, so a docked host becomes undocked and the reverse; it
				// does not check IsShowing itself.
				window.Toolhost.IsDocked = !window.Toolhost.IsDocked;
			}
		}

		#endregion

		protected override bool? ValidateIsChecked()
		{
			AffinityWindow window = Application.Current.MainWindow as AffinityWindow;
			if (window != null)
			{
				return window.Toolhost.IsDocked;
			}

			// With no AffinityWindow as main window, reports unchecked rather than an
			// indeterminate null.
			return false;
		}
	}
}
