using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that fills a filter, mask or adjustment enclosed object
    /// </summary>
    public class FillEnclosureCommand : Command
    {
    }
}
