/*
 * Cycles the current document view's mode each time it runs, and is disabled while GetCurrentView
 * returns no view.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	/// <summary>
	/// Steps Single to Split to SplitMirror, then back to Single.
	/// </summary>
	public class CycleViewModeCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return GetCurrentView() != null;
		}

		public override void Execute(object parameter)
		{
			IDocumentView view = GetCurrentView();
			if (view != null)
			{
				if (view.ViewMode == ViewMode.Single)
				{
					view.ViewMode = ViewMode.Split;
				}
				else if (view.ViewMode == ViewMode.Split)
				{
					view.ViewMode = ViewMode.SplitMirror;
				}
				else
				{
					// Any mode other than Single or Split falls back to Single, so SplitMirror
					// returns to Single and completes the cycle.
					view.ViewMode = ViewMode.Single;
				}
			}
		}
	}
}
