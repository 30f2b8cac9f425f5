using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// The main window of the program. It puts up the current workspace: its menu and toolbar at
    /// the top, its tools at the left and its studio (the workspace's window profile, whose
    /// document group holds a page for each open document view) in the rest. The window service
    /// makes it; the workspace owner service puts each workspace up in it.
    /// </summary>
    public class AffinityWindow : Window, Velmelia.Interop.Persona.Services.IDocumentViewHostOwner
    {
        private readonly Menu m_menu = new Menu();
        private readonly ToolBar m_toolbar = new ToolBar();
        private readonly ToolHost m_toolHost = new ToolHost();
        private readonly StudioHost m_studioHost = new StudioHost();
        private readonly Dictionary<IDocumentView, StudioDocumentPage> m_documentPages = new Dictionary<IDocumentView, StudioDocumentPage>();
        private IWorkspace m_workspace;
        private bool m_isCustomisingToolbar;

        public AffinityWindow()
        {
            Title = Application.Current.Name;
            Icon = Application.Current.Icon;

            DockPanel root = new DockPanel { LastChildFill = true };
            DockPanel.SetDock(m_menu, System.Windows.Controls.Dock.Top);
            DockPanel.SetDock(m_toolbar, System.Windows.Controls.Dock.Top);
            DockPanel.SetDock(m_toolHost, System.Windows.Controls.Dock.Left);
            root.Children.Add(m_menu);
            root.Children.Add(m_toolbar);
            root.Children.Add(m_toolHost);
            root.Children.Add(m_studioHost);
            Content = root;

            // A studio page gets the program's page of its identifier the first time it shows.
            IPageService pageService = Application.Current.GetService<IPageService>();
            PageManager.Instance.ContentFactory = page =>
            {
                Type pageType = pageService.GetPageTypeFromUID(page.UId);
                return pageType != null ? Activator.CreateInstance(pageType) : null;
            };

            IDocumentViewService documentViewService = Application.Current.GetService<IDocumentViewService>();
            documentViewService.CurrentViewChanged += (sender, e) => ShowCurrentView();
            documentViewService.Views.CollectionChanged += (sender, e) => ShowCurrentView();
            Closed += (sender, e) => DisposeHost();
        }

        /// <summary>
        /// The tools of the window.
        /// </summary>
        public ToolHost Toolhost => m_toolHost;

        /// <summary>
        /// While the toolbar is customised, all of its buttons show and none runs its command.
        /// </summary>
        public bool IsCustomisingToolbar
        {
            get { return m_isCustomisingToolbar; }
            set
            {
                m_isCustomisingToolbar = value;
                Application.Current.GetService<IWorkspaceOwnerService>().IsCustomisingToolbar = value;
                UpdateToolbar();
            }
        }

        /// <summary>
        /// Puts up the workspace: its menu, toolbar, tools and studio.
        /// </summary>
        public void ShowWorkspace(IWorkspace workspace)
        {
            m_workspace = workspace;
            m_menu.Items.Clear();
            m_toolHost.Tools = null;
            ReleaseDocumentPages();
            if (workspace is Workspace ws)
            {
                AddMenuItems(m_menu.Items, ws.GetDefaultMenu());
                m_toolHost.Tools = MakeTools(ws);
                PageManager.Instance.WindowProfile = ws.WindowProfile;
            }
            else
            {
                PageManager.Instance.WindowProfile = null;
            }
            UpdateToolbar();
            ShowCurrentView();
        }

        /// <summary>
        /// The current studio goes back to its workspace's own layout.
        /// </summary>
        public void ResetCurrentStudio()
        {
            IWorkspaceOwnerService owner = Application.Current.GetService<IWorkspaceOwnerService>();
            owner.ResetWorkspace(owner.CurrentWorkspace);
        }

        /// <summary>
        /// Shows the current workspace's toolbar, as the user customised it, as the workspace owner
        /// service says: shown or not, with the buttons' text or without.
        /// </summary>
        public void UpdateToolbar()
        {
            IWorkspaceOwnerService owner = Application.Current.GetService<IWorkspaceOwnerService>();
            m_toolbar.Items.Clear();
            m_toolbar.Visibility = owner.IsToolbarVisible || owner.IsCustomisingToolbar ? Visibility.Visible : Visibility.Collapsed;
            if (m_workspace is Workspace ws)
            {
                AddToolbarItems(ws.Toolbar, owner.ShowText, !owner.IsCustomisingToolbar);
            }
        }

        /// <summary>
        /// The document views are let go with the window.
        /// </summary>
        public void DisposeHost()
        {
            ReleaseDocumentPages();
        }

        /// <summary>
        /// The studio, whose document group shows the document views.
        /// </summary>
        public FrameworkElement GetHostControl()
        {
            return m_studioHost;
        }

        /// <summary>
        /// The document group of the studio holds a page for each open view, and the current
        /// view's page is selected; the pages of closed views leave it.
        /// </summary>
        private void ShowCurrentView()
        {
            IDocumentViewService documentViewService = Application.Current.GetService<IDocumentViewService>();
            IDocumentView current = documentViewService.CurrentView;
            StudioDocumentGroup group = PageManager.Instance.WindowProfile?.Find(x => x is StudioDocumentGroup) as StudioDocumentGroup;
            if (group != null)
            {
                foreach (IDocumentView closed in m_documentPages.Keys.Where(view => !documentViewService.Views.Contains(view)).ToList())
                {
                    group.Remove(m_documentPages[closed]);
                    m_documentPages.Remove(closed);
                }
                foreach (IDocumentView view in documentViewService.Views)
                {
                    if (!m_documentPages.ContainsKey(view))
                    {
                        string path = view.Document?.Path;
                        StudioDocumentPage page = new StudioDocumentPage("Document" + m_documentPages.Count)
                        {
                            Title = string.IsNullOrEmpty(path) ? Application.Current.Name : Path.GetFileName(path),
                            Content = view.RenderControl
                        };
                        group.Add(page);
                        m_documentPages.Add(view, page);
                    }
                }
                if (current != null && m_documentPages.TryGetValue(current, out StudioDocumentPage currentPage))
                {
                    group.Select(currentPage);
                }
            }
            Application.Current.GetService<IWindowService>().UpdatePageTitle(current);
        }

        /// <summary>
        /// The pages of the document views leave the studio, whose layout is changing or closing.
        /// </summary>
        private void ReleaseDocumentPages()
        {
            foreach (StudioDocumentPage page in m_documentPages.Values)
            {
                page.Parent?.Remove(page);
            }
            m_documentPages.Clear();
        }

        /// <summary>
        /// One menu item for each workspace item, with its sub-items; a dynamic item is expanded
        /// into the items it stands for each time its menu opens.
        /// </summary>
        private static void AddMenuItems(ItemCollection target, IEnumerable<WorkspaceMenuItem> items)
        {
            WorkspaceMenuItem previous = null;
            foreach (WorkspaceMenuItem item in items)
            {
                if (item is WorkspaceDynamicMenuItems dynamicItems)
                {
                    AddMenuItems(target, dynamicItems.Expand(previous));
                }
                else if (item.IsSeparator)
                {
                    target.Add(new Separator());
                }
                else
                {
                    target.Add(MakeMenuItem(item));
                }
                previous = item;
            }
        }

        private static MenuItem MakeMenuItem(WorkspaceMenuItem item)
        {
            MenuItem menuItem = new MenuItem
            {
                Header = item.Text,
                InputGestureText = item.GestureText,
                Tag = item
            };
            if (item is WorkspaceTagMenuItem tagItem)
            {
                // A tag colour's entry shows a swatch of the colour.
                menuItem.Icon = new Border { Width = 12, Height = 12, Background = tagItem.TagBrush };
            }
            if (item.Items != null && item.Items.Count > 0)
            {
                // A placeholder gives the item its arrow; the real items are made as it opens, so
                // that dynamic items follow the program's state.
                menuItem.Items.Add(new MenuItem());
                menuItem.SubmenuOpened += (sender, e) =>
                {
                    if (e.OriginalSource == menuItem)
                    {
                        menuItem.Items.Clear();
                        AddMenuItems(menuItem.Items, item.Items);
                    }
                };
            }
            else
            {
                menuItem.Command = item.Command;
                menuItem.CommandParameter = item.CommandParameter;
            }
            return menuItem;
        }

        private void AddToolbarItems(IEnumerable<WorkspaceToolbarItem> items, bool showText, bool runCommands)
        {
            foreach (WorkspaceToolbarItem item in items)
            {
                if (item.HasChildren)
                {
                    AddToolbarItems(item.Children, showText, runCommands);
                    m_toolbar.Items.Add(new Separator());
                    continue;
                }
                StackPanel content = new StackPanel();
                if (item.Image != null)
                {
                    content.Children.Add(new Image { Source = item.Image, Stretch = Stretch.None });
                }
                if (showText || item.Image == null)
                {
                    content.Children.Add(new TextBlock { Text = item.Text, HorizontalAlignment = HorizontalAlignment.Center });
                }
                m_toolbar.Items.Add(new Button
                {
                    Content = content,
                    ToolTip = item.ToolTip,
                    Command = runCommands ? item.Command : null
                });
            }
        }

        /// <summary>
        /// A button for each tool of the workspace's tool pane as the user customised it, with the
        /// tool's icon.
        /// </summary>
        private static UIElement MakeTools(Workspace workspace)
        {
            IImageService imageService = Application.Current.GetService<IImageService>();
            StackPanel panel = new StackPanel();
            foreach (WorkspaceToolPaneControl control in workspace.Tools)
            {
                if (control is WorkspaceToolPaneSeparator)
                {
                    panel.Children.Add(new Separator());
                    continue;
                }
                ImageSource icon = string.IsNullOrEmpty(control.Image) ? null : imageService.GetIcon(control.Image);
                panel.Children.Add(new Button
                {
                    Content = icon != null ? (object)new Image { Source = icon, Stretch = Stretch.None } : control.Text,
                    ToolTip = control.Text,
                    Command = control.Command
                });
            }
            return panel;
        }
    }
}
