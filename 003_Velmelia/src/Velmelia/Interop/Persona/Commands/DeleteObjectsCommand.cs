/*
 * Selection command that adds no members, so SelectionCommand supplies all its behaviour.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class DeleteObjectsCommand : SelectionCommand
    {
        #region Constructors
        #endregion
    }
}
