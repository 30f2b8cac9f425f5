namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// The named values that an entered unit value may be given relative to.
    /// </summary>
    public class UnitConstants
    {
        public UnitConstants()
        {
        }
    }
}
