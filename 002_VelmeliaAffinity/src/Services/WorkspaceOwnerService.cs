using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Velmelia.Affinity.UI;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Owns the current workspace: switching to another one (which a handler of
    /// CurrentWorkspaceChanging may refuse), putting it up in the main window, and reverting,
    /// resetting or saving its layout. It also holds the toolbar's state, which is the same for
    /// every workspace.
    /// </summary>
    public class WorkspaceOwnerService : IWorkspaceOwnerService
    {
        private IWorkspace m_currentWorkspace;
        private bool m_isToolbarVisible = true;
        private bool m_isCustomisingToolbar;
        private bool m_showText;

        public event CancelEventHandler CurrentWorkspaceChanging;
        public event EventHandler<WorkspaceChangedEventArgs> CurrentWorkspaceChanged;
        public event EventHandler EndStudioChange;

        public IWorkspace CurrentWorkspace
        {
            get { return m_currentWorkspace; }
            set { SetCurrentWorkspace(value); }
        }

        public bool IsToolbarVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isToolbarVisible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isToolbarVisible != value)
                {
                    m_isToolbarVisible = value;
                    MainWindow?.UpdateToolbar();
                }
            }
        }

        public bool IsCustomisingToolbar
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isCustomisingToolbar; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isCustomisingToolbar != value)
                {
                    m_isCustomisingToolbar = value;
                    MainWindow?.UpdateToolbar();
                }
            }
        }

        /// <summary>
        /// Whether the toolbar's buttons show their text under the icon.
        /// </summary>
        public bool ShowText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_showText; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_showText != value)
                {
                    m_showText = value;
                    MainWindow?.UpdateToolbar();
                }
            }
        }

        private static AffinityWindow MainWindow => System.Windows.Application.Current?.MainWindow as AffinityWindow;

        /// <summary>
        /// Makes the workspace current and puts it up in the main window, unless it is current
        /// already, is not available (as SwitchToDefaultWorkspace passes over it), or a handler of
        /// CurrentWorkspaceChanging, the current workspace's OnClosing or the new one's OnOpening
        /// cancels the switch.
        /// </summary>
        public void SetCurrentWorkspace(IWorkspace value)
        {
            if (ReferenceEquals(value, m_currentWorkspace) || (value is Workspace workspace && !workspace.IsAvailable))
            {
                return;
            }
            CancelEventArgs changing = new CancelEventArgs();
            CurrentWorkspaceChanging?.Invoke(this, changing);
            if (!changing.Cancel)
            {
                (m_currentWorkspace as Workspace)?.OnClosing(changing);
            }
            if (!changing.Cancel)
            {
                (value as Workspace)?.OnOpening(changing);
            }
            if (changing.Cancel)
            {
                return;
            }
            m_currentWorkspace = value;
            Apply();
            CurrentWorkspaceChanged?.Invoke(this, new WorkspaceChangedEventArgs());
            (value as Workspace)?.OnOpened(new CancelEventArgs());
        }

        /// <summary>
        /// Puts the current workspace up in the main window again, after its layout changed.
        /// </summary>
        public void ReapplyCurrentWorkspace()
        {
            Apply();
        }

        /// <summary>
        /// The first of the main workspaces that this installation offers becomes current. A
        /// product that registers no workspaces has none.
        /// </summary>
        public void SwitchToDefaultWorkspace()
        {
            IWorkspaceProviderService provider = Application.Current.GetService<IWorkspaceProviderService>();
            if (provider == null)
            {
                return;
            }
            IWorkspace workspace = provider.MainWorkspaces.FirstOrDefault(w => !(w is Workspace ws) || ws.IsAvailable);
            if (workspace != null)
            {
                SetCurrentWorkspace(workspace);
            }
        }

        /// <summary>
        /// A copy of the studio preset of the given index becomes the current workspace's layout,
        /// so that changes to the layout leave the preset as it was.
        /// </summary>
        public void SetWindowProfile(int index)
        {
            if (!(m_currentWorkspace is Workspace workspace) || index < 0 || index >= workspace.PresetWindowProfiles.Count)
            {
                return;
            }
            workspace.WindowProfile = new WndProfWindowProfile(workspace.PresetWindowProfiles[index]).Get(workspace);
            Apply();
        }

        /// <summary>
        /// Back to the layout last saved.
        /// </summary>
        public void RevertWorkspace(IWorkspace ws)
        {
            if (ws is Workspace workspace)
            {
                new WorkspaceSerialiser(workspace).LoadWindowProfiles();
            }
            ApplyIfCurrent(ws);
        }

        /// <summary>
        /// Back to the workspace's own layout, as it came with the program.
        /// </summary>
        public void ResetWorkspace(IWorkspace ws)
        {
            if (ws is Workspace workspace)
            {
                workspace.WindowProfile = workspace.GetDefaultWindowProfile();
            }
            ApplyIfCurrent(ws);
        }

        /// <summary>
        /// Keeps the workspace's layout as it stands now.
        /// </summary>
        public void UpdateWorkspace(IWorkspace ws)
        {
            if (ws != null)
            {
                ws.Save();
            }
        }

        private void ApplyIfCurrent(IWorkspace ws)
        {
            if (ReferenceEquals(ws, m_currentWorkspace))
            {
                Apply();
            }
        }

        private void Apply()
        {
            AffinityWindow window = MainWindow;
            if (window != null)
            {
                window.ShowWorkspace(m_currentWorkspace);
            }
            EndStudioChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
