namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets how the current brush tool steadies the stroke; checked while the tool uses this mode.
    /// </summary>
    internal abstract class StabiliserModeCommand : ToolModeCommand
    {
        public enum Mode
        {
            EMA,
            String,
            Average,
        }

        protected StabiliserModeCommand(Mode mode)
            : base((int)mode, tool => tool.StabiliserMode, (tool, value) => tool.StabiliserMode = value)
        {
        }
    }
}
