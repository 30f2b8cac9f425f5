namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Makes the selected objects ignore the text wrap of the objects above them; the engine
    /// carries it out.
    /// </summary>
    public class TextWrapIgnoreCommand : SelectionCommand
    {
    }
}
