/*
 * Node-selection command for breaking a curve, which supplies only its icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class BreakCurveCommand : NodeSelectionCommand
	{
		public BreakCurveCommand() : base()
		{
		}

		public override string IconName
		{
			get { return "Break Curve"; }
		}
	}
}
