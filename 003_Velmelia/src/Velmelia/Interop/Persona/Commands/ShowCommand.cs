/*
 * View command that adds no members beyond what ViewCommand supplies.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ShowCommand : ViewCommand
    {
        #region Constructors
        #endregion
    }
}
