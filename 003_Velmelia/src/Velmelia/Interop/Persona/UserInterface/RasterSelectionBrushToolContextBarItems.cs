using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// Provides the context bar items for the 'raster selection brush' tool.
  /// </summary>
  public class RasterSelectionBrushToolContextBarItems : ContextBarItems
  {
    public override ToolType GetPreferredToolType()
    {
      // Ties these context bar items to the raster selection brush tool only.
      return ToolType.RasterSelectionBrush;
    }
  }
}
