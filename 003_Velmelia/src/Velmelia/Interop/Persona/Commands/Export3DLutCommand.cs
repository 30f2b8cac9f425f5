namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Exports a 3D LUT from the current document; enabled while there is a view. The engine carries
    /// it out.
    /// </summary>
    public class Export3DLutCommand : ViewCommand
    {
    }
}
