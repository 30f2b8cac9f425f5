namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// What an anchor entry sets its anchor through. An entry keeps one; nothing is asked of it
    /// yet.
    /// </summary>
    public interface ISetAnchor
    {
    }
}
