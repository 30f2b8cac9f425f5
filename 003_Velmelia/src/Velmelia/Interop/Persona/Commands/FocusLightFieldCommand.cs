using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the tool to the light field focus.
    /// </summary>
    public class FocusLightFieldCommand : SelectionCommand
    {
        /// <summary>
        /// Throws if no document is open, because Execute does not check for one.
        /// </summary>
        public override void Execute(object parameter)
        {
            GetCurrentDocument().SetSuitableToolType(ToolType.FocusDepth);
            GC.KeepAlive(this);
        }
    }
}
