/*
 * Command subclass of BaseHandleToolCommand that only overrides IconName to return "edit_guides";
 * it adds no state, and its constructor is empty.
 */
using Velmelia.Interop.Persona.Data;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Commands
{
    public class ToggleEditGuidesCommand : BaseHandleToolCommand
    {
        public override string IconName
        {
            get
            {
                return "edit_guides";
            }
        }

        public ToggleEditGuidesCommand()
        {
        }
    }
}
