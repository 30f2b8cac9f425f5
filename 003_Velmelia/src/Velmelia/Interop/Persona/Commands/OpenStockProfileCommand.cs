namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Opens a stock profile for the selected nodes.
    /// </summary>
    public class OpenStockProfileCommand : NodeSelectionCommand
    {
        public OpenStockProfileCommand()
        {
        }

        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // OnTextChanged runs on every CanExecute query, before the base check.
            OnTextChanged();
            return (base.CanExecute(parameter));
        }
    }
}
