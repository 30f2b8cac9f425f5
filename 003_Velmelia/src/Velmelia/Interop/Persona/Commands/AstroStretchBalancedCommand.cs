/*
 * Declares a ViewCommand subclass that adds nothing beyond an empty constructor.
 */
using System.Drawing.Design;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Commands
{
	public class AstroStretchBalancedCommand : ViewCommand
	{
		public AstroStretchBalancedCommand()
		{
		}
	}
}
