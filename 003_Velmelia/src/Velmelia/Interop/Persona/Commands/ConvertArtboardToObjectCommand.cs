/*
 * Command type with no members of its own; all behaviour comes from Command.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ConvertArtboardToObjectCommand : Command
    {
        #region Constructors
        #endregion
    }
}
