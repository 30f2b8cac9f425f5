namespace Velmelia.Interop.Persona.Resources.Schemes
{
    /// <summary>
    /// Where a scheme's accent colour comes from: nowhere (the entries keep their own colours),
    /// the system's window colour, or the colour the user chose.
    /// </summary>
    public enum SchemeAccentColour
    {
        None,
        System,
        UserDefined
    }
}
