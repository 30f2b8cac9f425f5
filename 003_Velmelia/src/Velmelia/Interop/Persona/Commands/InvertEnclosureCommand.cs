using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that inverts a filter, mask or adjustment enclosed object
    /// </summary>
    public class InvertEnclosureCommand : Command
    {
    }
}
