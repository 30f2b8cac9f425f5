/*
 * Two resource categories with explicit values: Images 0, Text 1.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum ResourceCategory
    {
        Images = 0,
        Text = 1,
    };
}
