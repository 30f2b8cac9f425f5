namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to permit the user to re-apply the last command
    /// </summary>
    public class RepeatLastCommandCommand : Command
    {
        /// <summary>
        /// Re-applies the last command the user ran.
        /// </summary>
        public RepeatLastCommandCommand()
        { 
        }
    }
}
