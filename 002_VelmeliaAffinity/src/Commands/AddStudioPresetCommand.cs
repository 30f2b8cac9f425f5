/*
 * Saves the current window layout as a named studio preset and then makes that preset the active
 * window profile. Execute dereferences the workspace owner and workspace without null checks, so
 * it depends on the state CanExecute tests for.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Commands
{
    public class AddStudioPresetCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            var ws = GetService<IWorkspaceOwnerService>();
            // With a null owner or workspace these values are null, and the lifted comparison
            // below is then false.
            var maxPreset = ((Workspace) ws?.CurrentWorkspace)?.MaxPresetCount;
            var presetList = ((Workspace) ws?.CurrentWorkspace)?.PresetCount;

            // Two free slots are required: with MaxPresetCount 9, seven presets pass (7 < 8) but
            // eight do not.
            return ws != null && ws.CurrentWorkspace != null && presetList < maxPreset - 1;

        }

        public override void Execute(object parameter)
        {
            var workspaceOwner = GetService<IWorkspaceOwnerService>();
            var workspace      = (Workspace) workspaceOwner.CurrentWorkspace;

            if (workspace.PresetCount >= workspace.MaxPresetCount)
            {
                return;
            }

            var ui = GetService<IUserInterfaceService>();
            // The dialog checks each typed name with CanAddPreset on the current workspace; a null
            // or empty result skips every later step.
            var result = ui.ShowItemNameDialog(
                StringTable.Dialog_AddCustomWorkspaceDialogTitle, 
                StringTable.Dialog_AddCustomWorkspaceDialogMessage, 
                "", (args =>
                {
                    return ((Workspace) workspaceOwner.CurrentWorkspace).CanAddPreset(args.NewName);
                }));

            if(!string.IsNullOrEmpty(result))
            {
                WindowProfile currentProfile = workspace.WindowProfile;
                WindowProfile nameProfile    = workspace.GetPreset(result);

                // Only a Yes answer copies the current profile over the existing preset.
                if (nameProfile != null)
                {
                    var logicalResult = ui.ShowMessage(
                        StringTable.Dialog_ReplaceStudioPresetDialogTitle,
                        string.Format(StringTable.Dialog_ReplaceStudioPresetDialogMessage, result),
                        MessageChoice.YesNo, MessageIcon.Question);
                    if (logicalResult == MessageChoice.Yes)
                    {
                        workspace.ReplacePreset(nameProfile, currentProfile);
                    }
                }
                else
                {
                    nameProfile = workspace.AddPreset(currentProfile, result);
                }
                // nameProfile is non-null after a new add and whenever the name already existed,
                // even if the user answered No, so the owner switches to that preset in both
                // cases.
                if (workspaceOwner != null && nameProfile != null)
                {
                    workspaceOwner.SetWindowProfile(workspace.IndexOfPreset(nameProfile));
                }
            }           
        }
    }
}
