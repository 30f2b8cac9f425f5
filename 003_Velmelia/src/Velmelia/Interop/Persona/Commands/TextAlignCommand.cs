namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The paragraph alignment command that the single alignment commands (left, centre, right,
    /// justified, towards and away from the spine) belong to.
    /// </summary>
    public class TextAlignCommand : TextCommand
    {
        public TextAlignCommand()
        {
        }
    }
}
