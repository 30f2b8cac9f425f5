using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Selects a tool in the current view; the command parameter names the tool. The destructive
    /// filter commands make one to open their filter's tool.
    /// </summary>
    public partial class SetToolCommand : ViewCommand
    {
        public SetToolCommand()
        {
        }

        /// <summary>
        /// Gives the current view the tool whose <see cref="ToolType"/> is the parameter; any other
        /// parameter changes nothing.
        /// </summary>
        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();
            if (view != null && parameter is ToolType toolType)
            {
                view.ToolType = toolType;
            }
            GC.KeepAlive(this);
        }
    }
}
