/*
 * Command subclass of BaseHandleToolCommand that only overrides IconName to return
 * "edit_gridfull"; the constructor is empty and nothing else is added.
 */
using Velmelia.Interop.Persona.Data;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Commands
{
    public class ToggleEditGridFullCommand : BaseHandleToolCommand
    {
        public override string IconName
        {
            get
            {
                return "edit_gridfull";
            }
        }

        public ToggleEditGridFullCommand()
        {
        }
    }
}
