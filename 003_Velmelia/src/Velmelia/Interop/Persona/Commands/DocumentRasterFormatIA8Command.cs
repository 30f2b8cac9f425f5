/*
 * A command whose only member is an empty constructor that calls base.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class DocumentRasterFormatIA8Command : Command
    {
        public DocumentRasterFormatIA8Command()
            : base()
        {
        }
    }
}
