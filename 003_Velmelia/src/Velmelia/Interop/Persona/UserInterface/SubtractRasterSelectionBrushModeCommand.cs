namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// A command that sets the mode for the raster selection brush tool.
  /// </summary>
  internal class SubtractRasterSelectionBrushModeCommand: RasterSelectionBrushModeCommand
  {
    /// <summary>
    /// Fixes the mode to Subtract; otherwise identical to the Add command.
    /// </summary>
    public SubtractRasterSelectionBrushModeCommand() : base(Mode.Subtract) {}
  }
}
