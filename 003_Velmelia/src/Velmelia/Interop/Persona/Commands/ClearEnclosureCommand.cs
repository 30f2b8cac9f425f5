using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that clears a filter, mask or adjustment enclosed object
    /// </summary>
    public class ClearEnclosureCommand : Command
    {
    }
}
