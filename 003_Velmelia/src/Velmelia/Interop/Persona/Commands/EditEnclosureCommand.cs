using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command base for commands that edit a filter, mask or adjustment enclosed object
    /// </summary>
    public class EditEnclosureCommand : Command
    {
    }
}
