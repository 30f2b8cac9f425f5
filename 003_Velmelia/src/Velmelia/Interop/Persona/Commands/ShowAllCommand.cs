namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to show all
    /// </summary>
    public class ShowAllCommand : ViewCommand
    {
        /// <summary>
        /// Command to show all in the current view.
        /// </summary>
        public ShowAllCommand()
        {
        }
    }
}
