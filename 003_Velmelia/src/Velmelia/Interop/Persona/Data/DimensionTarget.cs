/*
 * Two-way choice between page and spread; Page is zero and therefore the default value.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum DimensionTarget
    {
        Page,
        Spread
    }
}
