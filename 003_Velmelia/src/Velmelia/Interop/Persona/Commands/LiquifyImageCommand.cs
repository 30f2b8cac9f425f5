namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Command used for converting a Document in a Liquify workspace.
    /// </summary>
    public class LiquifyImageCommand : Command
    {        
        /// <summary>
        /// Determines if the command can be executed.
        /// </summary>
        /// <param name="parameter">a parameter.</param>
        /// <returns>a value indicating if the command can be executed.</returns>
        public override bool CanExecute(object parameter)
        {
            // No open document means the liquify workspace cannot be entered.
            Document document = GetCurrentDocument();
            if (document == null)
            {
                return false;
            }

            // The false argument makes this a check only; every result except continue disables
            // the command.
            if(InteropHelper.CanEnterLiquify(document, false) != InteropHelper.LiquifyReturnValue.LiquifyContinue)
            {
                // Keeps this command reachable until the check has returned.
                System.GC.KeepAlive(this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Performs the current command.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        public override void Execute(object parameter)
        {
            Document document = GetCurrentDocument();
            if (document != null)
            {
                // Check to see if we can still enter the workspace
                if (InteropHelper.CanEnterLiquify(document, true) == InteropHelper.LiquifyReturnValue.LiquifyContinue)
                {
                    // Set the current workspace to Liquify
                    IWorkspaceOwnerService workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
                    // Assigning the liquify workspace to the owner service makes it the active
                    // workspace.
                    Velmelia.Interop.Persona.Workspaces.IWorkspace workspace = Application.Current.GetService<IWorkspaceProviderService>().LiquifyWorkspace;
                    workspaceOwner.CurrentWorkspace = workspace;
                }
                System.GC.KeepAlive(this);
            }
        }
    }
}
