namespace Velmelia.Interop.Persona.Commands
{
    using System.Windows;
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Provides popup alignment view content.
    /// </summary>
    public class AlignmentPopupCommand : SelectionCommand
    {
        /// <summary>
        /// Gets the drop-down content.
        /// </summary>
        public override object DropDownContent => this.GetService<IUserInterfaceService>().GetAlignmentManager();

        /// <summary>
        /// Gets the icon name.
        /// </summary>
        public override string IconName
        {
            get
            {
                return "arrange";
            }
        }

        /// <summary>
        /// Called when the command is executed.
        /// </summary>
        /// <param name="parameter">Parameter (unused).</param>
        public override void Execute(object parameter)
        {
        }

        /// <summary>
        /// Called to determine whether this command can be executed.
        /// </summary>
        /// <param name="parameter">Parameter passed to this command (unused).</param>
        /// <returns>Returns true if this command can be executed, otherwise returns false.</returns>
        public override bool CanExecute(object parameter)
        {
            // Alignment is offered only when the current document allows a group transform.
            bool result = this.GetService<InteropService>().CanGroupTransform(this.GetCurrentDocument());
            // Keeps this command reachable until the service call has returned.
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
