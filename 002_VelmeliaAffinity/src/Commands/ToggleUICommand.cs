/*
 * Hides every part of the main interface in one step and later restores what was shown. GetStatus
 * reads five visibility flags into a UIStatus snapshot, SetStatus writes a snapshot back, and
 * ToggleUICommand keeps the last snapshot taken before hiding so the next call can restore it.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Snapshot of five visibility flags; the parameterless constructor leaves all of them false,
    /// which means everything hidden.
    /// </summary>
    class UIStatus
    {
        public bool Toolbar;
        public bool Tools;
        public bool SubTools;
        public bool ContextToolbar;
        public bool Studio;

        public bool AnyVisible
        {
            get { return Toolbar || Tools || SubTools || ContextToolbar || Studio; }
        }

        public UIStatus() {}

        public UIStatus(bool status)
        {
            Toolbar        = status;
            Tools          = status;
            SubTools       = status;
            ContextToolbar = status;
            Studio         = status;
        }
    }

    public class ToggleUICommand : Command
    {
        UIStatus lastStatus;

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            UIStatus current = GetStatus();
            // For example, with only Toolbar and Studio showing, this hides all five and remembers
            // that pair; the next call finds nothing visible and restores just those two.
            if (current.AnyVisible)
            {
                UIStatus status = new UIStatus();
                SetStatus(status);

                lastStatus = current;
            }
            else
            {
                // lastStatus is null on a first call with everything already hidden, or after a
                // restore, and SetStatus then shows all five parts.
                SetStatus(lastStatus);

                // The restored snapshot is cleared until the next hide records a
                // new state.
                lastStatus = null;
            }
        }

        UIStatus GetStatus()
        {
            UIStatus status = new UIStatus();

            IWorkspaceOwnerService workspaceService = GetService<IWorkspaceOwnerService>();
            PageService pageService = GetService<PageService>();

            AffinityWindow window = System.Windows.Application.Current.MainWindow as AffinityWindow;

            status.ContextToolbar = ContextBarManager.Instance.IsShowing;
            status.Toolbar = workspaceService.IsToolbarVisible;
            // Tools and SubTools are read only when the main window is an AffinityWindow;
            // otherwise they stay false in the snapshot.
            if (window != null)
            {
                status.Tools = window.Toolhost.IsShowing;
                status.SubTools = window.Toolhost.IsSubToolPanelShowing;
            }
            status.Studio = Application.Current.InterfaceBindings.StudioVisible;

            return status;
        }

        private static void SetStatus(UIStatus status)
        {
            if (status == null)
            {
                status = new UIStatus(true);
            }

            var workspaceService = Application.Current.GetService<IWorkspaceOwnerService>();
            AffinityWindow window = System.Windows.Application.Current.MainWindow as AffinityWindow;

            ContextBarManager.Instance.IsShowing = status.ContextToolbar;
            workspaceService.IsToolbarVisible = status.Toolbar;
            if (window != null)
            {
                window.Toolhost.IsShowing = status.Tools;
                window.Toolhost.IsSubToolPanelShowing = status.SubTools;
            }
            Application.Current.InterfaceBindings.StudioVisible = status.Studio;
            // Floating page windows follow the Studio flag as well.
            PageManager.Instance.ToggleFloatingWindowVisibility(status.Studio);
        }

        /// <summary>
        /// Shows every part regardless of lastStatus, and because it is static it needs no command
        /// instance.
        /// </summary>
        public static void SetVisible()
        {
            SetStatus(null);
        }
    }
}
