namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Step the leading of the selected paragraphs, as BiggerCommand steps the font size; a held
    /// shortcut repeats the step.
    /// </summary>
    public class IncreaseParagraphLeadingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class DecreaseParagraphLeadingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseIncreaseParagraphLeadingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseDecreaseParagraphLeadingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

}
