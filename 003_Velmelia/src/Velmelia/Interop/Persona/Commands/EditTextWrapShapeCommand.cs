using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Edits the text wrap shape of the currently selected object
    /// </summary>
    public class EditTextWrapShapeCommand : SelectionCommand
    {
        /// <summary>
        /// Icon key for this command, which works on the current selection.
        /// </summary>
        public override string IconName
        {
            get
            {
                return "editwrapoutline";
            }
        }
    }
}
