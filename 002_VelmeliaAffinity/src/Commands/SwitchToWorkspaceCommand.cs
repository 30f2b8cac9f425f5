using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Makes a workspace (studio) the current one. A derived command names its workspace by
    /// overriding Workspace; otherwise the command is for the workspace at an index of the
    /// provider's main workspaces. The command is checked while its workspace is the current one.
    /// </summary>
    public class SwitchToWorkspaceCommand : Command
    {
        private readonly int m_index = -1;

        protected SwitchToWorkspaceCommand()
        {
        }

        public SwitchToWorkspaceCommand(int index)
        {
            m_index = index;
        }

        /// <summary>
        /// The workspace switched to; null when the provider has no workspace at the index.
        /// </summary>
        protected virtual Workspace Workspace
        {
            get
            {
                IWorkspaceProviderService provider = GetService<IWorkspaceProviderService>();
                if (provider == null || m_index < 0 || m_index >= provider.MainWorkspaces.Count)
                {
                    return null;
                }
                return provider.MainWorkspaces[m_index] as Workspace;
            }
        }

        public override string Text
        {
            get
            {
                Workspace workspace = Workspace;
                return workspace != null ? workspace.LocalName : string.Empty;
            }
        }

        public override bool IsCheckable
        {
            get { return true; }
        }

        public override bool CanExecute(object parameter)
        {
            return Workspace != null;
        }

        public override void Execute(object parameter)
        {
            Workspace workspace = Workspace;
            if (workspace != null)
            {
                GetService<IWorkspaceOwnerService>().CurrentWorkspace = workspace;
                UpdateIsChecked();
            }
        }

        protected override bool? ValidateIsChecked()
        {
            Workspace workspace = Workspace;
            return workspace != null && GetService<IWorkspaceOwnerService>().CurrentWorkspace == workspace;
        }

        /// <summary>
        /// Asked before switching to a workspace that is offered only on a condition (its product
        /// licensed beside this one): true when the workspace is there and available, so that the
        /// switch may go on.
        /// </summary>
        protected bool PreSwitchToConditionalWorkspace(object parameter)
        {
            Workspace workspace = Workspace;
            return workspace != null && workspace.IsAvailable;
        }
    }

    /// <summary>
    /// Switches to the first of the provider's main workspaces; a shortcut can name this type.
    /// </summary>
    public class SwitchToWorkspaceCommand1 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand1() : base(0)
        {
        }
    }

    public class SwitchToWorkspaceCommand2 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand2() : base(1)
        {
        }
    }

    public class SwitchToWorkspaceCommand3 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand3() : base(2)
        {
        }
    }

    public class SwitchToWorkspaceCommand4 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand4() : base(3)
        {
        }
    }

    public class SwitchToWorkspaceCommand5 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand5() : base(4)
        {
        }
    }

    public class SwitchToWorkspaceCommand6 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand6() : base(5)
        {
        }
    }

    public class SwitchToWorkspaceCommand7 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand7() : base(6)
        {
        }
    }

    public class SwitchToWorkspaceCommand8 : SwitchToWorkspaceCommand
    {
        public SwitchToWorkspaceCommand8() : base(7)
        {
        }
    }
}
