/*
 * Render preview mode command fixed to Vector mode, with its own icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class NormalViewModeCommand : RenderPreviewModeCommand
	{
		public NormalViewModeCommand() : base(RenderPreviewMode.Vector)
		{
		}

		public override string IconName
		{
			get { return "native view mode"; }
		}
	}
}
