namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Enum used to determine what level of layers is exported to ACAD/DWG
    /// </summary>
    public enum AcadLayerBehaviourType
    {
        // No layers.
        None,
        // Export only top-level, unnamed layers.
        TopLevelOnly,
        // Export all layers, including sub layers
        Any,
        // Export any named layers, including sub layers (unnamed layers flattened to parent layers)
        AnyNamed
    }
}
