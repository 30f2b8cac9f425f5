namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One entry of a preview drop-down; its command is asked for its checked state each time the
    /// drop-down opens.
    /// </summary>
    public abstract class PreviewMenuItem
    {
        private Commands.Command m_command;

        public Commands.Command Command
        {
            get { return m_command; }
            protected set { m_command = value; }
        }
    }
}
