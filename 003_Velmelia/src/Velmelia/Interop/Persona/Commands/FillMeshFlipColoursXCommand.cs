/*
 * Node-selection command for flipping fill mesh colours. It is available exactly when the base
 * check allows, and it supplies its icon.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
	public class FillMeshFlipColoursXCommand : NodeSelectionCommand
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanExecute(object parameter)
		{
			if (!base.CanExecute(parameter))
			{
				return false;
			}

			return true;
		}

		public override string IconName
		{
			get { return "fill_reverse_gradient"; }
		}
	}
}
