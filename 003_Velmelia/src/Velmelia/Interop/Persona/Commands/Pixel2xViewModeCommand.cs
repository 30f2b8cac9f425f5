/*
 * Render preview mode command fixed to Pixel2x mode, with its own icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class Pixel2xViewModeCommand : RenderPreviewModeCommand
	{
		public Pixel2xViewModeCommand() : base(RenderPreviewMode.Pixel2x)
		{
		}

		public override string IconName
		{
			get { return "retina view mode"; }
		}
	}
}
