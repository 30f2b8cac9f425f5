/*
 * Turns the active document view by a positive quarter turn, and marks the command as repeatable.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Resources;

namespace Velmelia.Interop.Persona.Commands {
	public class RotateRight90Command : ViewCommand {
		
		public override void Execute(object parameter) {
			IDocumentView currentView = GetCurrentView();
			// π/2 radians is +90 degrees, the opposite of the left command's step.
			currentView.RotateBy(Math.PI / 2.0);
			GC.KeepAlive(this);
		}
		
		public override bool CanRepeat => true;
		
	}
	
	
}
