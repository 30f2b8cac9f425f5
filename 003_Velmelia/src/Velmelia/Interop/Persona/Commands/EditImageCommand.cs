namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to edit the associated source image of a proxy image node
    /// </summary>
    public class EditImageCommand : Command
    {
    }
}
