/*
 * Create is 0 and so the default, and None is 1; the adjustment enum uses the reverse order.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum AddFilterToSelectionActionType
    {
        Create,
        None
    };
}
