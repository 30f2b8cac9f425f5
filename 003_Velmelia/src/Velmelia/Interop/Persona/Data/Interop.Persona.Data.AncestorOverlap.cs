namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Ancestor overlap options
    /// </summary>
    public enum AncestorOverlap
    {
        /// <summary>
        /// None is zero, so a defaulted value means no ancestor overlap.
        /// </summary>
        None, Single, Double, Enclosure
    }
}
