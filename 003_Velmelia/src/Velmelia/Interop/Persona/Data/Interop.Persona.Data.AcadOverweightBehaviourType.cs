namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// An enum used to determine how stroke sizes which are too thin for AutoCAD are treated.
    /// </summary>
    public enum AcadOverweightBehaviourType
    {
        // The height of the stroke is expanded out to make it equivalent to the minimum allowed size.
        ExpandStroke,
        // The width of the stroke is clamped to the maximum allowed size.
        Clamp
    }
}
