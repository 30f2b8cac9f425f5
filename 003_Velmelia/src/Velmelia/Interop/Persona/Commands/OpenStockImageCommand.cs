using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Opens a stock image for the selected nodes.
    /// </summary>
    public class OpenStockImageCommand : NodeSelectionCommand
    {
        public OpenStockImageCommand()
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
