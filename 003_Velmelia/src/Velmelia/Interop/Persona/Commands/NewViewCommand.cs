/*
 * Has the document view service create a view from the current one, then sets that new view as the
 * service's current view.
 */
using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
	public class NewViewCommand : ViewCommand
	{
		public override void Execute(object parameter)
		{
			IDocumentView currentView = GetCurrentView();
			IDocumentViewService documentViewService = GetService<IDocumentViewService>();
			IDocumentView newView = documentViewService.CreateNewView(currentView);
			documentViewService.CurrentView = newView;
			GC.KeepAlive(this);
		}
	}
}
