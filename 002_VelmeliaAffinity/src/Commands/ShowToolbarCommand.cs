using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Toggles the workspace toolbar through the workspace owner service, which holds the single
    /// source of truth for its visibility.
    /// </summary>
    public class ShowToolbarCommand : Command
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
            // The service is fetched on every call rather than cached, so the command always acts
            // on the current workspace owner.
            IWorkspaceOwnerService workspaceOwner = GetService<IWorkspaceOwnerService>();
            workspaceOwner.IsToolbarVisible = !workspaceOwner.IsToolbarVisible;
        }

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            // The check state is read from the same service property that Execute flips, keeping
            // menu tick and toolbar in step.
            IWorkspaceOwnerService workspaceOwner = GetService<IWorkspaceOwnerService>();
            return workspaceOwner.IsToolbarVisible;
        }
    }

}
