/*
 * Three choices: Smart is 0 and the default, All is 1 and None is 2.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum BrushTipSharingActionType
    {
        Smart,
        All,
        None
    };
}
