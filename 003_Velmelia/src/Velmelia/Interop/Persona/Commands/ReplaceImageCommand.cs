
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Replace image operates on selected nodes.
    /// </summary>
    public class ReplaceImageCommand : NodeSelectionCommand
    {
        public ReplaceImageCommand()
        {
        }

        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // This adds no condition beyond the node selection check in the base class.
            return (base.CanExecute(parameter));
        }

    }
}
