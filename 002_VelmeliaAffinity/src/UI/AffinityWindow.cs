using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.Settings;
using Velmelia.Affinity.UI.Dialogs.PersonaEditor;
using Velmelia.Affinity.UI.Pinning;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.DragDrop;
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
        private readonly FrameworkToolBar m_toolbar = new FrameworkToolBar();
        private readonly ContentControl m_contextBarSite = new ContentControl { Focusable = false };
        private readonly ContextBar m_contextBar = new ContextBar { ItemsSource = ContextBarManager.Instance.Items };
        private readonly ToolHost m_toolHost = new ToolHost();
        private readonly ItemsControl m_subTools = new ItemsControl();
        private WorkspaceToolPaneFlyout m_flyout;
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
            DockPanel.SetDock(m_contextBarSite, System.Windows.Controls.Dock.Top);
            DockPanel.SetDock(m_toolHost, System.Windows.Controls.Dock.Left);
            root.Children.Add(m_menu);
            root.Children.Add(m_toolbar);
            root.Children.Add(m_contextBarSite);
            root.Children.Add(m_toolHost);
            root.Children.Add(m_studioHost);
            Content = root;
            m_toolbar.SetResourceReference(ItemsControl.ItemContainerStyleProperty, "WorkspaceToolbarItemStyle");
            Velmelia.Windows.DragDrop.DragDrop.SetDropHandler(m_toolbar, new ToolbarDropHandler());
            // The sub-tool panel shows the buttons of the tool pane's group that holds the current
            // tool; a pick shows it on the group's face, and the button's command chooses it.
            m_subTools.SetResourceReference(ItemsControl.ItemTemplateProperty, "WorkspaceToolPaneItemTemplate");
            m_subTools.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((sender, e) => m_flyout?.Update((e.OriginalSource as FrameworkElement)?.DataContext as WorkspaceToolPaneButton)));
            m_toolHost.SubToolPanel = m_subTools;
            Application.Current.GetService<INotificationService>().CurrentViewToolChanged += (sender, e) => ShowSubTools();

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
            ContextBarManager.Instance.PropertyChanged += (sender, e) => UpdateContextBar();
            UpdateContextBar();

            // The studio's shelves follow the interface bindings, also when the studio's controls
            // are made again.
            foreach (DependencyProperty property in new[] { InterfaceBindings.StudioVisibleProperty, InterfaceBindings.LeftStudioVisibleProperty,
                InterfaceBindings.RightStudioVisibleProperty, InterfaceBindings.TopStudioVisibleProperty, InterfaceBindings.BottomStudioVisibleProperty })
            {
                DependencyPropertyDescriptor.FromProperty(property, typeof(InterfaceBindings)).AddValueChanged(Application.Current.InterfaceBindings, (sender, e) => ShowStudioShelves(m_studioHost.Content as StudioGroupControl));
            }
            m_studioHost.LayoutUpdated += (sender, e) => ShowStudioShelves(m_studioHost.Content as StudioGroupControl);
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
                AddMenuItems(m_menu.Items, ws.Menu);
                m_toolHost.Tools = MakeTools(ws);
                PageManager.Instance.WindowProfile = ws.WindowProfile;
                // A workspace's switch button, among others, is checked while its workspace is current.
                UpdateToolbarChecks(ws.Toolbar);
            }
            else
            {
                PageManager.Instance.WindowProfile = null;
            }
            UpdateToolbar();
            ShowCurrentView();
        }

        /// <summary>
        /// A key that no control took, and that was not typed into a text box, runs the command
        /// the workspace's shortcuts bind it to (or chooses the tool of a tool key), with the
        /// shortcut's parameter, when the command can run; a checkable command's check flips first.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.OriginalSource is TextBoxBase)
            {
                return;
            }
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;
            ModifierKeys modifiers = Keyboard.Modifiers;
            uint virtualKey = (uint)KeyInterop.VirtualKeyFromKey(key);
            string characters = Win32.Keyboard.GetCharactersFromVirtualKey(virtualKey, modifiers, true);
            char character = string.IsNullOrEmpty(characters) ? '\0' : characters[0];
            ModifierKeys characterModifiers = character != '\0' ? Win32.Keyboard.GetEffectiveModifiers(virtualKey, (short)character, modifiers) : modifiers;
            ToolType currentTool = Application.Current.GetService<IDocumentViewService>().CurrentView?.ToolType ?? ToolType.None;
            WorkspaceShortcutBinding binding = (m_workspace as Workspace)?.Shortcuts.FindBinding(key, modifiers, character, characterModifiers, currentTool);
            Command command = binding?.Command;
            if (command != null && command.CanExecute(binding.CommandParameter))
            {
                if (command.IsCheckable)
                {
                    command.IsChecked = command.IsChecked == null ? null : !command.IsChecked;
                }
                command.ExecuteShortcut(binding.CommandParameter);
                e.Handled = true;
            }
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
        /// Shows the current workspace's toolbar, the entries as the user customised them, as the
        /// workspace owner service says: shown or not, with the buttons' text or without. While it
        /// is customised, it takes the entries dropped on it.
        /// </summary>
        public void UpdateToolbar()
        {
            IWorkspaceOwnerService owner = Application.Current.GetService<IWorkspaceOwnerService>();
            m_toolbar.Visibility = owner.IsToolbarVisible || owner.IsCustomisingToolbar ? Visibility.Visible : Visibility.Collapsed;
            m_toolbar.ShowText = owner.ShowText;
            m_toolbar.IsReadOnly = owner.IsCustomisingToolbar;
            m_toolbar.ItemsSource = (m_workspace as Workspace)?.Toolbar;
            Velmelia.Windows.DragDrop.DragDrop.SetIsDropTarget(m_toolbar, owner.IsCustomisingToolbar);
        }

        /// <summary>
        /// The checkable commands of the toolbar's entries, and of the buttons of its groups, check again.
        /// </summary>
        private static void UpdateToolbarChecks(IEnumerable<WorkspaceToolbarItem> items)
        {
            foreach (WorkspaceToolbarItem item in items)
            {
                if (item.Command != null && item.Command.IsCheckable)
                {
                    item.Command.UpdateIsChecked();
                }
                UpdateToolbarChecks(item.Children);
            }
        }

        /// <summary>
        /// The toolbar takes the default set dragged from the toolbar page through the page's set
        /// handler, which puts the set in place of the toolbar's entries, and a single entry through
        /// the library's default handler, which inserts it where it is dropped.
        /// </summary>
        private class ToolbarDropHandler : IDropTarget
        {
            private readonly IDropTarget m_set = new CustomiseToolbarViewModel.DefaultSetDropHandler();
            private readonly IDropTarget m_item = new DefaultDropHandler();

            private IDropTarget For(IDropInfo dropInfo) => dropInfo.Data is List<IWorkspaceToolbarItem> ? m_set : m_item;

            public bool CanAcceptDropInfo(IDropInfo dropInfo) => For(dropInfo).CanAcceptDropInfo(dropInfo);

            public void DragOver(IDropInfo dropInfo) => For(dropInfo).DragOver(dropInfo);

            public int Drop(IDropInfo dropInfo) => For(dropInfo).Drop(dropInfo);

            public void DragEnter(IDropInfo dropInfo, IDragSource dragSource) => For(dropInfo).DragEnter(dropInfo, dragSource);

            public void DragLeave(IDropInfo dropInfo, IDragSource dragSource) => For(dropInfo).DragLeave(dropInfo, dragSource);
        }

        /// <summary>
        /// The context bar stands under the toolbar while it is docked, floats in a window of its
        /// own while it is not, and shows nowhere while it is turned off.
        /// </summary>
        private void UpdateContextBar()
        {
            ContextBarManager manager = ContextBarManager.Instance;
            PinnableWindow window = PinningManager.Instance.GetFloat(m_contextBarSite);
            if (window != null)
            {
                window.Content = null;
                PinningManager.Instance.CloseFloat(m_contextBarSite);
            }
            m_contextBarSite.Content = manager.IsShowing && manager.IsDocked ? m_contextBar : null;
            if (manager.IsShowing && !manager.IsDocked)
            {
                PinningManager.Instance.CreateFloat(typeof(ContextBarWindow), m_contextBarSite, m_contextBar);
                PinningManager.Instance.ShowFloat(m_contextBarSite);
            }
        }

        /// <summary>
        /// Every part of the main site but the one holding the document group is a shelf at a side
        /// of the documents: before them in a row at the left, after them at the right; before
        /// them in a column at the top, after them at the bottom. A shelf shows while the studio
        /// and its side show.
        /// </summary>
        private static void ShowStudioShelves(StudioGroupControl control)
        {
            InterfaceBindings bindings = Application.Current.InterfaceBindings;
            bool horizontal = control != null && control.ColumnDefinitions.Count > 0;
            bool beforeDocuments = true;
            foreach (FrameworkElement element in control?.Children.OfType<FrameworkElement>().Where(each => !(each is GridSplitter)) ?? Enumerable.Empty<FrameworkElement>())
            {
                StudioObject ob = element.DataContext as StudioObject;
                if (ob is StudioDocumentGroup || ob?.Find(each => each is StudioDocumentGroup) != null)
                {
                    beforeDocuments = false;
                    ShowStudioShelves(element as StudioGroupControl);
                    continue;
                }
                bool shown = bindings.StudioVisible && (horizontal
                    ? (beforeDocuments ? bindings.LeftStudioVisible : bindings.RightStudioVisible)
                    : (beforeDocuments ? bindings.TopStudioVisible : bindings.BottomStudioVisible));
                double limit = shown ? double.PositiveInfinity : 0;
                if (horizontal && control.ColumnDefinitions[Grid.GetColumn(element)].MaxWidth != limit)
                {
                    control.ColumnDefinitions[Grid.GetColumn(element)].MaxWidth = limit;
                }
                else if (!horizontal && control.RowDefinitions[Grid.GetRow(element)].MaxHeight != limit)
                {
                    control.RowDefinitions[Grid.GetRow(element)].MaxHeight = limit;
                }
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
                        // The view stands in a host that the pinning manager follows while it shows.
                        DocumentViewHostControl host = new DocumentViewHostControl { Content = view.RenderControl };
                        host.Loaded += (sender, e) => PinningManager.Instance.RegisterSite(host, new WindowInteropHelper(this).Handle);
                        host.Unloaded += (sender, e) => PinningManager.Instance.UnregisterSite(host);
                        StudioDocumentPage page = new StudioDocumentPage("Document" + m_documentPages.Count)
                        {
                            Title = string.IsNullOrEmpty(path) ? Application.Current.Name : Path.GetFileName(path),
                            Content = host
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
            ShowSubTools();
        }

        /// <summary>
        /// The sub-tool panel holds the buttons of the tool pane's group that holds the current view's tool.
        /// </summary>
        private void ShowSubTools()
        {
            ToolType tool = Application.Current.GetService<IDocumentViewService>().CurrentView?.ToolType ?? ToolType.None;
            m_flyout = (m_workspace as Workspace)?.ToolPane.Controls.OfType<WorkspaceToolPaneFlyout>().FirstOrDefault(flyout => flyout.Buttons.Any(button => button.ToolType == tool));
            m_subTools.ItemsSource = m_flyout?.Buttons;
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
                if (item.Command != null && item.Command.IsCheckable)
                {
                    // The check follows the command's; a click flips it before the command runs.
                    item.Command.UpdateIsChecked();
                    menuItem.IsCheckable = true;
                    menuItem.SetBinding(MenuItem.IsCheckedProperty, new Binding(nameof(Command.IsChecked)) { Source = item.Command, Mode = BindingMode.TwoWay, TargetNullValue = false });
                }
            }
            return menuItem;
        }

        /// <summary>
        /// A button for each entry of the workspace's tool pane as the user customised it, in as
        /// many columns as the tool settings say; a change to the entries (a tool dropped in while
        /// the tools are customised) is told to the tools customisation.
        /// </summary>
        private static UIElement MakeTools(Workspace workspace)
        {
            FrameworkElementFactory grid = new FrameworkElementFactory(typeof(UniformGrid));
            grid.SetValue(UniformGrid.ColumnsProperty, Application.Current.GetSettings<ToolSettings>().ToolPaneColumns);
            grid.SetValue(UniformGrid.VerticalAlignmentProperty, VerticalAlignment.Top);
            ItemsControl tools = new ItemsControl { ItemsSource = workspace.ToolPane.Controls, ItemsPanel = new ItemsPanelTemplate(grid) };
            tools.SetResourceReference(ItemsControl.ItemTemplateProperty, "WorkspaceToolPaneItemTemplate");
            workspace.ToolPane.Controls.CollectionChanged -= OnToolsChanged;
            workspace.ToolPane.Controls.CollectionChanged += OnToolsChanged;
            return tools;
        }

        private static void OnToolsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ((NotificationService)Application.Current.GetService<INotificationService>()).Raise_ToolsCustomisationChanged(sender, new BoolEventArgs(true));
        }
    }
}
