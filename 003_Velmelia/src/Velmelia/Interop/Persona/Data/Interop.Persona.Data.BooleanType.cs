namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This drop down has extra enums for "mixed" and "none" state. These represent the drop
    /// down appearance and are stored in internal members but not valid to be applied to a property.
    /// All of the following would appear in the drop down, however the Mixed and None entries are not
    /// valid to be applied to the property and exist only for display purposes. Thus, we have a separate,
    /// internal-use-only enum.
    /// </summary>
    public enum BooleanType
    {
        /// <summary>
        /// Only False and True are declared here; any Mixed or None display state belongs to a
        /// separate enum, not this one.
        /// </summary>
        False = 0,
        True = 1
    }
}
