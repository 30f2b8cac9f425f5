namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// How the children of a selection are edited: detached from their parent, linked to it, or
    /// restricted.
    /// </summary>
    public enum DetachInterfaces
    {
        Detached,
        Linked,
        Restricted
    }
}
