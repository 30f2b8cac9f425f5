using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	/// <summary>
	/// Steps Normal to Proof to Preview, then back to Normal.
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
				if (view.ViewMode == ViewMode.Normal)
				{
					view.ViewMode = ViewMode.Proof;
				}
				else if (view.ViewMode == ViewMode.Proof)
				{
					view.ViewMode = ViewMode.Preview;
				}
				else
				{
					view.ViewMode = ViewMode.Normal;
				}
			}
		}
	}
}
