/*
 * Two choices: None is 0 and Create is 1, so an unset value means None.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum AddAdjustmentToSelectionActionType
    {
        None,
        Create
    };
}
