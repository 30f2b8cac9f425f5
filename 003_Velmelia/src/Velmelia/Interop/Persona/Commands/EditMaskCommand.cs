using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to allow editing of the current mask
    /// </summary>
    public class EditMaskCommand : EditEnclosureCommand
    {
    }
}
