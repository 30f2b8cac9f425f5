/*
 * A checkable view command that toggles ShowAnchors on the current view's render control.
 * ValidateIsChecked reports the same flag so the menu check mark matches it.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	internal class ShowAnchorsCommand: ViewCommand
	{
		public override bool IsCheckable => true;

		public override void Execute(object parameter)
		{
			IDocumentView currentView = Velmelia.Interop.Persona.Application.GetCurrentView();
			// Execute does nothing when no view is current.
			if (currentView == null)
			{
				return;
			}

			currentView.RenderControl.ShowAnchors = !currentView.RenderControl.ShowAnchors;
		}

		protected override bool? ValidateIsChecked()
		{
			IDocumentView currentView = Velmelia.Interop.Persona.Application.GetCurrentView();
			if (currentView == null)
			{
				// With no current view, the check mark shows as unchecked.
				return false;
			}

			return currentView.RenderControl.ShowAnchors;
		}
	}
}
