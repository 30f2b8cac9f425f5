/*
 * Checked view command whose constructor only delegates to the base.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    public class ToggleSnapCommand : CheckedViewCommand
    {
        public ToggleSnapCommand() : base()
        { 
        }
    }
}
