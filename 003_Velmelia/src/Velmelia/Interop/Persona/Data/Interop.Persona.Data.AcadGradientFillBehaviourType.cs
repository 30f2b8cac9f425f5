namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This indicates how the export should treat fills that use a gradient.
    /// </summary>
    public enum AcadGradientFillBehaviourType { Simplify, ReplaceWithSolid, Ignore };
}
