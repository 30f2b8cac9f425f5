namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// A command that sets the mode for the raster selection brush tool.
  /// </summary>
  internal class AddRasterSelectionBrushModeCommand: RasterSelectionBrushModeCommand
  {
    /// <summary>
    /// Fixes the mode to Add; the base command carries the behaviour.
    /// </summary>
    public AddRasterSelectionBrushModeCommand() : base(Mode.Add) {}
  }
}
