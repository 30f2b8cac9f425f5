namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This enum is used to indicate when the line end alignment should be applied
    /// </summary>
    public enum ArrowHeadAlignment
    {
        /// <summary>
        /// Inside is zero and is what a defaulted value selects.
        /// </summary>
        Inside,
        Outside
    }
}
