/*
 * Context toolbar items that ask to be shown for the raster flood-fill tool.
 */
using System.Windows;

using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class FloodFillContextToolbarItems : ContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.RasterFloodFill;
		}
	}
}
