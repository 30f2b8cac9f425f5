/*
 * Two-way choice for colour profile handling; Assign is zero and therefore the default value.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum ColourProfileBehaviourType
    {
        Assign,
        Convert
    }
}
