namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Enum used to determine how pressure based strokes are treated.
    /// </summary>
    public enum AcadPressureBehaviourType
    {
        // The height of the stroke is expanded out to emulate the pressure.
        ExpandStroke,

        // Just export the maximum stroke size, no handling of pressure.
        IgnoreAndClamp
    }
}
