using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Selects a tool in the current view; the command parameter names the tool.
    /// </summary>
    public abstract class SetToolCommand : ViewCommand
    {
        protected SetToolCommand()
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
