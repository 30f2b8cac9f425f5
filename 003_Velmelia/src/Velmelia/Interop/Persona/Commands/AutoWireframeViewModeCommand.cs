/*
 * Sets the current view's render preview mode to Filled when the application settings prefer
 * filled wireframe mode, and to Outline otherwise. The setting is read on each Execute.
 */
using System;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
	public class AutoWireframeViewModeCommand : ViewCommand
	{
		public override void Execute(object parameter)
		{
			IDocumentView currentView = GetCurrentView();
			if (Application.Current.GetSettings<ApplicationSettings>().PreferFilledWireframeMode)
			{
				currentView.ActiveRenderPreviewMode = RenderPreviewMode.Filled;
			}
			else
			{
				currentView.ActiveRenderPreviewMode = RenderPreviewMode.Outline;
			}
			GC.KeepAlive(this);
		}
	}
}
