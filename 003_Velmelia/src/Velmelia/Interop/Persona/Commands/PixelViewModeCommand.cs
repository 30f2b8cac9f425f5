/*
 * Render preview mode command fixed to Pixel mode, with its own icon name.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class PixelViewModeCommand : RenderPreviewModeCommand
	{
		public PixelViewModeCommand() : base(RenderPreviewMode.Pixel)
		{
		}

		public override string IconName
		{
			get { return "pixel view mode"; }
		}
	}
}
