/*
 * Commands that switch the current workspace to a stored studio preset by zero-based index, plus a
 * command that opens the preset management dialog. An ApplyStudioPresetCommand either has its
 * index fixed at construction or, when built with the default constructor, keeps -1 and takes the
 * index from an int command parameter at call time. The numbered subclasses are the fixed-index
 * form.
 */
using System;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Commands
{
    public class ApplyStudioPresetCommand : Command
    {
        /// <summary>
        /// -1 means no fixed index, and both CanExecute and Execute then fall back to the
        /// parameter.
        /// </summary>
        private int m_workspace = -1;
        protected int Workspace
        {
            get { return m_workspace; }
        }

        public ApplyStudioPresetCommand()
        {
            m_workspace = -1;
        }

        public ApplyStudioPresetCommand(int index)
        {
            m_workspace = index;
        }
        
        public override bool CanExecute(object parameter)
        {
            var ws = GetService<IWorkspaceOwnerService>();
            var workspaceIndex = m_workspace;
            // Only a boxed int is accepted: a parameter of 4 gives index 4, while the string "4"
            // leaves -1 and disables the command.
            if (workspaceIndex == -1 && parameter is int)
                workspaceIndex = Convert.ToInt32(parameter);
            
            // The index must be below the workspace's MaxPresetCount; with MaxPresetCount 9, index
            // 8 passes and index 9 does not.
            return workspaceIndex != -1 && ws != null && 
                   ws.CurrentWorkspace != null && 
                   workspaceIndex < ((Velmelia.Affinity.Workspaces.Workspace)ws.CurrentWorkspace).MaxPresetCount;
        }

        public override void Execute(object parameter)
        {
            var ws = GetService<IWorkspaceOwnerService>();
            var ui = GetService<IUserInterfaceService>();
            
            var workspaceIndex = m_workspace;
            if (workspaceIndex == -1 && parameter is int) 
                workspaceIndex = Convert.ToInt32(parameter);
            
            // No range check is repeated here; the resolved index goes straight to
            // SetWindowProfile.
            ws.SetWindowProfile(workspaceIndex);
        }
    }

    public class ManageStudioPresetsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            var ws = GetService<IWorkspaceOwnerService>();

            // Enabled whenever the workspace owner service is registered, even if no workspace is
            // current.
            return ws != null;
        }

        public override void Execute(object parameter)
        {
            var ws = GetService<IWorkspaceOwnerService>();
            var ui = GetService<IUserInterfaceService>();

            ui.ShowManageStudioPresetsDialog();
        }
    }
    /// <summary>
    /// Each numbered subclass fixes an index one below its numeral, so ApplyStudioPresetCommand1
    /// applies index 0 and ApplyStudioPresetCommand9 applies index 8, and each can be created
    /// without arguments.
    /// </summary>
    public class ApplyStudioPresetCommand1 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand1() : base(0) { } }
    public class ApplyStudioPresetCommand2 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand2() : base(1) { } }
    public class ApplyStudioPresetCommand3 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand3() : base(2) { } }
    public class ApplyStudioPresetCommand4 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand4() : base(3) { } }
    public class ApplyStudioPresetCommand5 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand5() : base(4) { } }
    public class ApplyStudioPresetCommand6 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand6() : base(5) { } }
    public class ApplyStudioPresetCommand7 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand7() : base(6) { } }
    public class ApplyStudioPresetCommand8 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand8() : base(7) { } }
    public class ApplyStudioPresetCommand9 : ApplyStudioPresetCommand { public ApplyStudioPresetCommand9() : base(8) { } }
}
