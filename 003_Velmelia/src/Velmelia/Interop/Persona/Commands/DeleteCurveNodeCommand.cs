/*
 * Node-selection command for deleting curve nodes, which supplies only its icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class DeleteCurveNodeCommand : NodeSelectionCommand
	{
		public DeleteCurveNodeCommand()
			: base()
		{
		}

		public override string IconName
		{
			get { return "Delete Node"; }
		}
	}
}
