using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Commands;


namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Toggles the context toolbar held by the shared ContextBarManager, so every window sees one
    /// visibility state; the check mark reads that same flag back.
    /// </summary>
    public class ShowContextToolsCommand : Command
    {
        /// <summary>
        /// Gets a value indicating whether the command supports the Checked property (i.e. is a check box command item).
        /// </summary>
        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Flips the current value, so two invocations restore the original state.
            ContextBarManager.Instance.IsShowing = !ContextBarManager.Instance.IsShowing;
        }

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            return ContextBarManager.Instance.IsShowing;
        }
    }

}
