namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Command used for converting a Color Document in a DevelopPersona workspace.
    /// </summary>
    public class DevelopImageCommand : Command
    {        
        /// <summary>
        /// Determines if the command can be executed.
        /// </summary>
        /// <param name="parameter">a parameter.</param>
        /// <returns>a value indicating if the command can be executed.</returns>
        public override bool CanExecute(object parameter)
        {
            // No open document means the workspace cannot be entered.
            Document document = GetCurrentDocument();
            if (document == null)
            {
                return false; 
            }
            
            // The false argument makes this a check only. A rasterise result still enables the
            // command here, although Execute switches workspace only on a continue result.
            InteropHelper.DevelopReturnValue ret = InteropHelper.CanEnterDevelop(document, false);
            if(ret != InteropHelper.DevelopReturnValue.DevelopContinue && ret != InteropHelper.DevelopReturnValue.DevelopRasterise)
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
                if (InteropHelper.CanEnterDevelop(document, true) == InteropHelper.DevelopReturnValue.DevelopContinue)
                {
                    // Set the current workspace to Develop
                    IWorkspaceOwnerService workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
                    // The owner service decides the active workspace, and assigning to it performs
                    // the switch.
                    Velmelia.Interop.Persona.Workspaces.IWorkspace workspace = Application.Current.GetService<IWorkspaceProviderService>().DevelopWorkspace;
                    workspaceOwner.CurrentWorkspace = workspace;
                }
                System.GC.KeepAlive(this);
            }
        }
    }
}
