namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One symbol of a SymbolItems list.
    /// </summary>
    public class SymbolItem
    {
    }
}
