using Velmelia.Interop;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that creates a group style
    /// </summary>
    public class CreateGroupStyleCommand : Command
    {
    }
}
