using System.Linq;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to release selected object from its adjustments editing context
    /// </summary>
    public class ReleaseAdjustmentCommand : ReleaseEnclosureCommand
    {
    }
}
