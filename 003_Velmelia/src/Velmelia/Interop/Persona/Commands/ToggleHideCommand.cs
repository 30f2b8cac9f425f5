/*
 * Checked view command that adds no members to CheckedViewCommand.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ToggleHideCommand : CheckedViewCommand
    {
        #region Constructors
        #endregion
    }
}
