namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Fills the text frame at the text cursor with filler text; the engine carries it out.
    /// </summary>
    public class InsertFillerTextCommand : TextCommand
    {
    }
}
