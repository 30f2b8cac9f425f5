/*
 * Create is 0 and so the default; None is 1.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum AddMaskToSelectionActionType
    {
        Create,
        None
    };
}
