/*
 * A command whose only member is an empty constructor that forwards to Command's.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class CreateNewSliceCommand : Command
    {
        public CreateNewSliceCommand() : base()
        {
        }
    }
}
