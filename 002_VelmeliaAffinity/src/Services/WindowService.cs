using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Affinity.Settings;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Resources.Schemes;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Makes and shows the main window, places it where it was last, keeps its title with the
    /// current document, and keeps the drop targets of the document views. The colour scheme that
    /// the settings name is put in force when the settings are loaded.
    /// </summary>
    public class WindowService : IWindowService
    {
        private readonly List<IDocumentViewDropTarget> m_dropTargets = new List<IDocumentViewDropTarget>();
        private AffinityWindow m_mainWindow;
        private ISchemeService m_schemeService;

        public event EventHandler ActiveSchemeChanged;

        public Window MainWindow => m_mainWindow;

        public List<IDocumentViewDropTarget> DropTargets => m_dropTargets;

        /// <summary>
        /// The main window holds the document views.
        /// </summary>
        public Velmelia.Interop.Persona.Services.IDocumentViewHostOwner CurrentViewHost => m_mainWindow;

        /// <summary>
        /// Puts the scheme of the user interface settings in force, and again each time the
        /// settings name another, and passes scheme changes on as ActiveSchemeChanged, once the
        /// image service has forgotten the images of the scheme before.
        /// </summary>
        public void OnSettingsLoaded(ISettingsService settingsService)
        {
            UserInterfaceSettings uiSettings = settingsService.GetSettings<UserInterfaceSettings>();
            if (m_schemeService == null)
            {
                m_schemeService = Application.Current.GetService<ISchemeService>();
                m_schemeService.SchemeChanged += OnSchemeChanged;
                uiSettings.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(UserInterfaceSettings.ActiveScheme))
                    {
                        ApplyScheme(uiSettings.ActiveScheme);
                    }
                };
            }
            ApplyScheme(uiSettings.ActiveScheme);
        }

        /// <summary>
        /// Makes the named scheme active and puts its colours in the application's resources; a
        /// name that no scheme has leaves the active one.
        /// </summary>
        private void ApplyScheme(string schemeName)
        {
            if (!string.IsNullOrEmpty(schemeName) && m_schemeService.GetDictionary().TryGetValue(schemeName, out IColourScheme scheme))
            {
                m_schemeService.ActiveScheme = scheme;
            }
            m_schemeService.Refresh();
        }

        private void OnSchemeChanged(object sender, EventArgs e)
        {
            Application.Current.GetService<IImageService>()?.Reset();
            ActiveSchemeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Makes the main window (once), places it, shows it with the current workspace (the
        /// default one when none is current) and brings it to the front.
        /// </summary>
        public void ShowMainWindow()
        {
            if (m_mainWindow == null)
            {
                m_mainWindow = new AffinityWindow();
                m_mainWindow.Closing += OnMainWindowClosing;
                Application.Current.MainWindow = m_mainWindow;
                SetMainWindowPosition();
            }
            IWorkspaceOwnerService workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
            if (workspaceOwner.CurrentWorkspace == null)
            {
                workspaceOwner.SwitchToDefaultWorkspace();
            }
            else
            {
                workspaceOwner.ReapplyCurrentWorkspace();
            }
            m_mainWindow.Show();
            m_mainWindow.Activate();
            OnMainWindowShown();
        }

        /// <summary>
        /// Once the main window is up, its title names the current document.
        /// </summary>
        public void OnMainWindowShown()
        {
            UpdatePageTitle(Application.Current.GetService<IDocumentViewService>()?.CurrentView);
        }

        /// <summary>
        /// Where the main window was when the program last ended; maximised the first time.
        /// </summary>
        public void SetMainWindowPosition()
        {
            if (m_mainWindow == null)
            {
                return;
            }
            WindowSettings windowSettings = Application.Current.GetSettings<WindowSettings>();
            if (windowSettings.WindowLocations.ContainsKey(m_mainWindow.GetType().Name))
            {
                m_mainWindow.WindowStartupLocation = WindowStartupLocation.Manual;
                windowSettings.ApplyTo(m_mainWindow);
            }
            else
            {
                m_mainWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                m_mainWindow.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// The current workspace may keep the main window open (a tool's work not applied);
        /// otherwise its place is kept for the next start.
        /// </summary>
        private void OnMainWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (Application.Current.GetService<IWorkspaceOwnerService>().CurrentWorkspace as Velmelia.Affinity.Workspaces.Workspace)?.OnClosing(e);
            if (!e.Cancel)
            {
                SaveMainWindowPosition();
            }
        }

        private void SaveMainWindowPosition()
        {
            Application.Current.GetSettings<WindowSettings>().SetFrom(m_mainWindow);
        }

        /// <summary>
        /// The title names the program and the document of the view.
        /// </summary>
        public void UpdatePageTitle(IDocumentView view)
        {
            if (m_mainWindow == null)
            {
                return;
            }
            string path = view?.Document?.Path;
            m_mainWindow.Title = string.IsNullOrEmpty(path) ? Application.Current.Name : Application.Current.Name + " - " + Path.GetFileName(path);
        }

        /// <summary>
        /// The view after the given one, the first after the last; null when there is none.
        /// </summary>
        public IDocumentView GetNextView(ObservableCollection<IDocumentView> views, IDocumentView view)
        {
            return views == null ? null : DocumentViewService.GetNextView(views, view, false);
        }

        /// <summary>
        /// Whether the view is the current one of the active main window.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsActive(IDocumentView view)
        {
            return view != null && m_mainWindow != null && m_mainWindow.IsActive
                && ReferenceEquals(Application.Current.GetService<IDocumentViewService>().CurrentView, view);
        }

        /// <summary>
        /// The main site of the current window profile: the part of the studio docked in the main
        /// window, without its floating windows; null while no workspace is up.
        /// </summary>
        public StudioMainSite GetMainSite()
        {
            return PageManager.Instance.WindowProfile?.Find(item => item is StudioMainSite) as StudioMainSite;
        }

        public void RegisterDropTarget(IDocumentViewDropTarget target)
        {
            if (target != null && !m_dropTargets.Contains(target))
            {
                m_dropTargets.Add(target);
            }
        }

        public void UnregisterDropTarget(IDocumentViewDropTarget target)
        {
            m_dropTargets.Remove(target);
        }
    }
}
