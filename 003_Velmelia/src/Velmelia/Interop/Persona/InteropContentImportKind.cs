namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The kind of content an import brought in, as the engine counts it.
    /// </summary>
    public enum InteropContentImportKind
    {
    }
}
