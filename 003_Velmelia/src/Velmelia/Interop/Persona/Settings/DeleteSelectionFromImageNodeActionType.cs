/*
 * Create is 0 and so the default; Rasterise is 1.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum DeleteSelectionFromImageNodeActionType
    {
        Create,
        Rasterise
    };
}
