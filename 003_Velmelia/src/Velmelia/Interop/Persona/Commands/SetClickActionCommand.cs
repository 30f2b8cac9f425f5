namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets what a click of the current selection tool selects; checked while the tool does so.
    /// </summary>
    public abstract class SetClickActionCommand : ToolModeCommand
    {
        protected SetClickActionCommand(Tool.SelectionClickAction action)
            : base((int)action, tool => (int)tool.ClickAction, (tool, value) => tool.ClickAction = (Tool.SelectionClickAction)value)
        {
        }
    }
}
