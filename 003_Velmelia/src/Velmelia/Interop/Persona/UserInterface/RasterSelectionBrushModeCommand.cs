using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Sets whether the selection brush adds to or takes from the selection; checked while the
    /// current tool paints in this mode.
    /// </summary>
    internal abstract class RasterSelectionBrushModeCommand : ToolModeCommand
    {
        public enum Mode
        {
            Add,
            Subtract,
        }

        protected RasterSelectionBrushModeCommand(Mode mode)
            : base((int)mode, tool => tool.SelectionBrushMode, (tool, value) => tool.SelectionBrushMode = value)
        {
        }
    }
}
