namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Inserts a table of contents at the text cursor; the engine carries it out. Subclasses that
    /// add a step of their own keep the engine's name for it.
    /// </summary>
    public class InsertTableOfContentsCommand : TextCommand
    {
        protected override string Descriptor => typeof(InsertTableOfContentsCommand).Name;
    }
}
