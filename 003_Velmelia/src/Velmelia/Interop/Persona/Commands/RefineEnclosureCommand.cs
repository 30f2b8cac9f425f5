using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that refines a filter, mask or adjustment enclosed object
    /// </summary>
    public class RefineEnclosureCommand : Command
    {
    }
}
