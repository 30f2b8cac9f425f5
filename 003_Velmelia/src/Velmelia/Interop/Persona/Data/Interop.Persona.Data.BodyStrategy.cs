/*
 * Two members; Stretch is zero, so a defaulted value selects it.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum BodyStrategy
    {
        Stretch,
        Repeat
    }
}
