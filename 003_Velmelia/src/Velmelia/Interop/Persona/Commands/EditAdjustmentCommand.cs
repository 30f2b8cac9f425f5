using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to allow editing of the current adjustment
    /// </summary>
    public class EditAdjustmentCommand : EditEnclosureCommand
    {
    }
}
