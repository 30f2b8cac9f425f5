/*
 * Turns the active document view by minus a quarter turn, and marks the command as repeatable.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Resources;

namespace Velmelia.Interop.Persona.Commands {
	public class RotateLeft90Command : ViewCommand {
		
		public override void Execute(object parameter) {
			IDocumentView currentView = GetCurrentView();
			// The angle is in radians, so -π/2 is -90 degrees.
			currentView.RotateBy(-Math.PI / 2.0);
			GC.KeepAlive(this);
		}
		
		public override bool CanRepeat => true;
		
	}
	
	
}
