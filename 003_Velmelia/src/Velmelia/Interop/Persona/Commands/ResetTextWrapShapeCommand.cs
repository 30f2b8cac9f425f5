/*
 * Selection command that adds only the resetwrapoutline icon name and an empty constructor.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ResetTextWrapShapeCommand : SelectionCommand
    {
        public override string IconName
        { 
            get { return "resetwrapoutline"; }
        }

        public ResetTextWrapShapeCommand()
        {
        }
    }
}
