using Velmelia.Interop;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that toggles fill context
    /// </summary>
    public class ToggleFillContextCommand : Command
    {
    }

    /// <summary>
    /// Command that sets the fill context to primary
    /// </summary>
    public class SetFillToPrimaryCommand : Command
    {
    }

    /// <summary>
    /// Command that sets the fill context to secondary
    /// </summary>
    public class SetFillToSecondaryCommand : Command
    {
    }
}
