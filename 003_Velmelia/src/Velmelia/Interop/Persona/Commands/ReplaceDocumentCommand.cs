/*
 * Plain command whose only member is an empty constructor.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ReplaceDocumentCommand : Command
    {
        public ReplaceDocumentCommand()
        {
        }
    }
}
