namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This indicates how the export should treat strokes that use a gradient.
    /// </summary>
    public enum AcadGradientStrokeBehaviourType { Simplify, ReplaceWithSolid, Ignore };
}
