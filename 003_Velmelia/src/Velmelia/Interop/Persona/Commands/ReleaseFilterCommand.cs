using System.Linq;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to release selected object from its filter editing context
    /// </summary>
    public class ReleaseFilterCommand : ReleaseEnclosureCommand
    {
    }
}
