namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Specifies the behaviour for dashes strokes.
    /// </summary>
    public enum AcadDashedBehaviourType
    {
        /// <summary>
        /// Keep is zero, so an unset option leaves dashed strokes as they are.
        /// </summary>
        Keep, ExpandStroke, MakeContinuous
    };
}
