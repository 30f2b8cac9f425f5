namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Selects the tool that the command parameter names, as SetToolCommand does, for the filters whose
    /// tool works on pixels (Super Resolve, Generative Upscale).
    /// </summary>
    public class SetNeedsRasteriseToolCommand : SetToolCommand
    {
    }
}
