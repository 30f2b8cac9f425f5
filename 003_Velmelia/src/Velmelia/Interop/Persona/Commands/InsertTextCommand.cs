namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class of the commands that insert text (anchors, index marks, ...) at the text cursor;
    /// a held shortcut repeats the insertion.
    /// </summary>
    public abstract class InsertTextCommand : TextCommand
    {
        public override bool CanRepeat => true;

        /// <summary>
        /// Whether the command may insert while a master page is edited; true unless a subclass
        /// clears it.
        /// </summary>
        protected bool AllowOnMaster { get; set; } = true;
    }
}
