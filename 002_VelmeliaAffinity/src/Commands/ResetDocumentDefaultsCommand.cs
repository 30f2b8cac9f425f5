/*
 * Resets the current view's document defaults through InteropService. Its icon is named
 * "resetdefaults".
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
	public class ResetDocumentDefaultsCommand : ViewCommand
	{
		public override void Execute(object parameter)
		{
			InteropService service = base.GetService<InteropService>();
			// The reset is applied to the view returned by GetCurrentView.
			service.ResetDocumentDefaults(GetCurrentView());
		}
		
		public override string IconName => "resetdefaults";
	}
}
