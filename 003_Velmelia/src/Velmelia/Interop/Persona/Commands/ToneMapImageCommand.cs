namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// Command used for converting a Color Document in a ToneMap workspace.
    /// </summary>
    public class ToneMapImageCommand : Command
    {
        /// <summary>
        /// Determines if the command can be executed.
        /// </summary>
        /// <param name="parameter">a parameter.</param>
        /// <returns>a value indicating if the command can be executed.</returns>
        public override bool CanExecute(object parameter)
        {
            // No open document means the tone-map workspace cannot be entered.
            Document document = GetCurrentDocument();
            if (document == null)
            {
                return false; 
            }
            
            // The false argument makes this a check only; every result except continue disables
            // the command.
            if(InteropHelper.CanEnterToneMap(document, false) != InteropHelper.ToneMapReturnValue.ToneMapContinue)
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
                if (InteropHelper.CanEnterToneMap(document, true) == InteropHelper.ToneMapReturnValue.ToneMapContinue)
                {
                    // Set the current workspace to Tone-Map
                    IWorkspaceOwnerService workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
                    // Assigning the tone-map workspace to the owner service makes it the active
                    // workspace.
                    Velmelia.Interop.Persona.Workspaces.IWorkspace workspace = Application.Current.GetService<IWorkspaceProviderService>().ToneMapWorkspace;
                    workspaceOwner.CurrentWorkspace = workspace;
                }
                System.GC.KeepAlive(this);
            }
        }
    }
}
