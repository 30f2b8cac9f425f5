using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Workspaces
{
    public partial class Workspace : IWorkspace
    {
        private WorkspaceShortcuts m_shortcuts;
        private Dictionary<Type, List<WorkspaceCommandShortcut>> m_commandShortcutMap;
        private readonly List<WindowProfile> m_presetWindowProfiles = new List<WindowProfile>();

        #region Identity

        private string m_name;
        private string m_description;
        private string m_iconName;
        private RasterImageSource m_icon;
        private Velmelia.Interop.Persona.Colours.Colour m_primaryColour;
        private bool m_useMonoIcon;
        private bool m_drawColourContextAsLine;

        /// <summary>
        /// The name the workspace is known by; a studio the user made has the name the user gave
        /// it.
        /// </summary>
        public virtual string Name
        {
            get { return m_name ?? GetType().Name; }
            set { m_name = value; }
        }

        /// <summary>
        /// The description shown with the name; empty when the workspace was given none.
        /// </summary>
        public virtual string Description
        {
            get { return m_description ?? ""; }
            set { m_description = value; }
        }

        /// <summary>
        /// The name of the workspace's icon among the program's icons; null when the icon is an
        /// image of the user's (Icon).
        /// </summary>
        public virtual string IconName
        {
            get { return m_iconName; }
            set { m_iconName = value; }
        }

        public virtual RasterImageSource Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        /// <summary>
        /// The colour the workspace is shown in: the one it was given (the workspace editor gives
        /// a studio its colour), null until then. A workspace of the program may answer a colour
        /// of its own when useStudioSpecificColour is set; the plain workspace has none.
        /// </summary>
        public virtual Velmelia.Interop.Persona.Colours.Colour GetPrimaryColour(bool useStudioSpecificColour)
        {
            return m_primaryColour;
        }

        /// <summary>
        /// The colour the workspace is shown in on a dark scheme; a workspace that was given one
        /// colour is shown in it on either scheme.
        /// </summary>
        public virtual Velmelia.Interop.Persona.Colours.Colour GetSecondaryColour(bool useStudioSpecificColour)
        {
            return GetPrimaryColour(useStudioSpecificColour);
        }

        public void SetPrimaryColour(Velmelia.Interop.Persona.Colours.Colour colour)
        {
            m_primaryColour = colour;
        }

        /// <summary>
        /// True when the icon is shown without the workspace's colour.
        /// </summary>
        public virtual bool UseMonoIcon
        {
            get { return m_useMonoIcon; }
            set { m_useMonoIcon = value; }
        }

        /// <summary>
        /// True when the workspace is switched on, so that it is offered among the studios.
        /// </summary>
        public bool IsOn { get; set; }

        /// <summary>
        /// The name shown to the user; the workspaces give theirs from the string table.
        /// </summary>
        public virtual string LocalName
        {
            get { return Name; }
        }

        /// <summary>
        /// The identifier (a GUID) the workspace is saved and shared under. A new workspace gets
        /// a new one; the workspaces of the program give their fixed ids.
        /// </summary>
        public virtual string AffinityId
        {
            get { return m_affinityId; }
            set { m_affinityId = value; }
        }
        private string m_affinityId = Guid.NewGuid().ToString();

        /// <summary>
        /// True for the workspaces whose layout and shortcuts are kept from one run to the next.
        /// </summary>
        public virtual bool IsPersistent
        {
            get { return false; }
        }

        /// <summary>
        /// A workspace that is not kept may still save its layout under its own version number.
        /// </summary>
        public virtual int Version
        {
            get { return 0; }
        }

        #endregion

        #region Queries

        // Each query takes the answer the application gives when the workspace has none of its
        // own; the workspaces override the ones they decide.

        public virtual bool AllowsArtboards(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool CanCreatePathText(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool CanCreateTextColumns(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool AllowsGridPlanes(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool ExposeHistorySnapshots(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool PrefersPixelSelections(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool ShouldGenerateHistograms(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool AllowTextRuler(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool AllowTextFramePanel(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool AllowTableText(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool AllowViewRotation(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool SupportsLiveMasks(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool SupportsLiveFilters(bool bDefault)
        {
            return bDefault;
        }

        /// <summary>
        /// Whether drawing is kept to the canvas; the application's answer unless the workspace
        /// has its own.
        /// </summary>
        public virtual bool EnforceClipToCanvas(bool bDefault)
        {
            return bDefault;
        }

        public virtual bool SupportsDeformGroups(bool bDefault)
        {
            return bDefault;
        }

        #endregion

        #region Saving

        /// <summary>
        /// The layouts the user saved besides the current one, in their order.
        /// </summary>
        public List<WindowProfile> PresetWindowProfiles
        {
            get { return m_presetWindowProfiles; }
        }

        /// <summary>
        /// Takes the setup of another workspace, as a new studio made from it starts: its layout
        /// and saved layouts (copied through their saved form, so that no studio object is
        /// shared) and its shortcuts. Name, description, icon and colour stay this workspace's
        /// own; the tools are those of this workspace's own kind.
        /// </summary>
        public void AssignFrom(IWorkspace workspace)
        {
            Workspace source = workspace as Workspace;
            if (source == null || source == this)
            {
                return;
            }

            WindowProfile = source.WindowProfile == null ? null : new WndProfWindowProfile(source.WindowProfile).Get(this);
            m_presetWindowProfiles.Clear();
            foreach (WindowProfile profile in source.PresetWindowProfiles)
            {
                m_presetWindowProfiles.Add(new WndProfWindowProfile(profile).Get(this));
            }

            WorkspaceShortcuts shortcuts = source.Shortcuts;
            Shortcuts = new WorkspaceShortcuts
            {
                Commands = new List<WorkspaceCommandShortcut>(shortcuts.Commands),
                GlobalCommands = new List<WorkspaceCommandShortcut>(shortcuts.GlobalCommands),
                ToolTypes = new List<WorkspaceToolTypeShortcut>(shortcuts.ToolTypes),
                ToolKeys = new List<WorkspaceToolKeyShortcut>(shortcuts.ToolKeys)
            };
        }

        /// <summary>
        /// Saves the workspace's shortcuts and layouts to its folder.
        /// </summary>
        public bool Save()
        {
            return new WorkspaceSerialiser(this).Save();
        }

        public bool SaveShortcuts(string path, string fileName)
        {
            return new WorkspaceSerialiser(this).SaveShortcuts(path, fileName);
        }

        public bool LoadShortcuts(string path, string fileName)
        {
            return new WorkspaceSerialiser(this).LoadShortcuts(path, fileName);
        }

        /// <summary>
        /// The version of the workspace's shortcut set. A saved set of an older version gets the
        /// defaults that it lacks when it is read.
        /// </summary>
        public virtual int GetShortcutsSchema()
        {
            return 0;
        }

        public virtual int GetToolbarsSchema()
        {
            return 0;
        }

        public virtual int GetToolsSchema()
        {
            return 0;
        }

        #endregion

        #region Shortcuts

        /// <summary>
        /// The workspace's shortcuts: the defaults until the user's set is read or set.
        /// </summary>
        public WorkspaceShortcuts Shortcuts
        {
            get
            {
                if (m_shortcuts == null)
                {
                    m_shortcuts = GetDefaultShortcuts();
                }
                return m_shortcuts;
            }
            set
            {
                m_shortcuts = value;
                InvalidateShortcutBindings();
            }
        }

        /// <summary>
        /// Forgets what was worked out from the shortcuts, so that it is worked out again from
        /// the current set.
        /// </summary>
        public void InvalidateShortcutBindings()
        {
            m_commandShortcutMap = null;
        }

        /// <summary>
        /// The shortcuts of every command, document and global, by command type, in the order of
        /// the set.
        /// </summary>
        protected Dictionary<Type, List<WorkspaceCommandShortcut>> CommandShortcutMap
        {
            get
            {
                if (m_commandShortcutMap == null)
                {
                    Dictionary<Type, List<WorkspaceCommandShortcut>> map = new Dictionary<Type, List<WorkspaceCommandShortcut>>();
                    foreach (WorkspaceCommandShortcut shortcut in Shortcuts.Commands)
                    {
                        AddToMap(map, shortcut);
                    }
                    foreach (WorkspaceCommandShortcut shortcut in Shortcuts.GlobalCommands)
                    {
                        AddToMap(map, shortcut);
                    }
                    m_commandShortcutMap = map;
                }
                return m_commandShortcutMap;
            }
        }

        private static void AddToMap(Dictionary<Type, List<WorkspaceCommandShortcut>> map, WorkspaceCommandShortcut shortcut)
        {
            List<WorkspaceCommandShortcut> shortcuts;
            if (!map.TryGetValue(shortcut.CommandType, out shortcuts))
            {
                shortcuts = new List<WorkspaceCommandShortcut>();
                map.Add(shortcut.CommandType, shortcuts);
            }
            shortcuts.Add(shortcut);
        }

        /// <summary>
        /// The key that switches to the workspace: the first shortcut of its switch command
        /// (CommandType) in its shortcuts; null when it has none.
        /// </summary>
        public Shortcut Shortcut
        {
            get
            {
                List<WorkspaceCommandShortcut> shortcuts;
                if (CommandType == null || !CommandShortcutMap.TryGetValue(CommandType, out shortcuts))
                {
                    return null;
                }
                return shortcuts[0].ToShortcut();
            }
        }

        /// <summary>
        /// Shows each entry's shortcut beside it, submenus included.
        /// </summary>
        public void SetGestureText(IEnumerable<WorkspaceMenuItem> items)
        {
            Dictionary<Type, List<WorkspaceCommandShortcut>> map = CommandShortcutMap;
            foreach (WorkspaceMenuItem item in items)
            {
                item.SetGestureText(map);
            }
        }

        #endregion

        #region What the workspace offers

        // A plain workspace (one made for an id that no workspace class knows) offers nothing of
        // its own; the workspaces override what they offer.

        /// <summary>
        /// The command that switches to the workspace; none for a plain workspace.
        /// </summary>
        public virtual Type CommandType
        {
            get { return null; }
        }

        /// <summary>
        /// The tool chosen when the workspace opens.
        /// </summary>
        public virtual ToolType DefaultTool
        {
            get { return ToolType.None; }
        }

        /// <summary>
        /// False when the workspace is not offered (its product is not licensed, for example).
        /// </summary>
        public virtual bool IsAvailable
        {
            get { return true; }
        }

        public virtual bool IsRasterView
        {
            get { return false; }
        }

        public virtual bool IsExportVisible
        {
            get { return false; }
        }

        public virtual bool HasMacroRestrictions
        {
            get { return false; }
        }

        public virtual bool RequiresSecondaryCache
        {
            get { return false; }
        }

        public virtual bool SupportsLayersAndMarquees
        {
            get { return false; }
        }

        public virtual bool SupportsPixelLayer
        {
            get { return false; }
        }

        public virtual bool AreSamplersVisible
        {
            get { return false; }
        }

        public virtual bool DrawColourContextAsLine
        {
            get { return m_drawColourContextAsLine; }
            set { m_drawColourContextAsLine = value; }
        }

        public virtual bool AllowsRasterSelectionInLayersPage
        {
            get { return false; }
        }

        public virtual bool PrefersLinkageEditor
        {
            get { return false; }
        }

        public virtual bool CreateVectorBrushes
        {
            get { return false; }
        }

        /// <summary>
        /// A new workspace of the same kind, with its defaults.
        /// </summary>
        public virtual IWorkspace Clone()
        {
            return new Workspace();
        }

        /// <summary>
        /// The commands whose shortcuts work anywhere in the main window, not only in a document
        /// view: those of the default global shortcuts.
        /// </summary>
        public virtual ReadOnlyCollection<Type> GetGlobalCommands()
        {
            return GetDefaultShortcuts().GlobalCommands.Select(shortcut => shortcut.CommandType).Distinct().ToList().AsReadOnly();
        }

        /// <summary>
        /// The global shortcuts that belong to this workspace alone, added after the shared ones;
        /// none for a plain workspace.
        /// </summary>
        protected virtual IEnumerable<WorkspaceCommandShortcut> GetDefaultWorkspaceShortcuts()
        {
            return new List<WorkspaceCommandShortcut>();
        }

        /// <summary>
        /// The tool pane the workspace starts with.
        /// </summary>
        public virtual ReadOnlyCollection<WorkspaceToolPaneItemId> GetDefaultTools()
        {
            return new List<WorkspaceToolPaneItemId>().AsReadOnly();
        }

        /// <summary>
        /// Every tool the user may put in the tool pane.
        /// </summary>
        public virtual ReadOnlyCollection<WorkspaceToolPaneItemId> GetAvailableTools()
        {
            return GetDefaultTools();
        }

        private WorkspaceToolPane m_toolPane;

        /// <summary>
        /// The workspace's tool pane, its tools in their order; made when first asked for with the
        /// tools saved in the workspace's folder, or the default tools when none are saved.
        /// </summary>
        public WorkspaceToolPane ToolPane
        {
            get
            {
                if (m_toolPane == null)
                {
                    m_toolPane = new WorkspaceToolPane(this);
                    List<WorkspaceToolPaneItemId> saved = new WorkspaceSerialiser(this).LoadTools();
                    if (saved != null)
                    {
                        m_toolPane.SetIds(saved);
                    }
                }
                return m_toolPane;
            }
        }

        /// <summary>
        /// The tools of the tool pane, in their order (an entry whose tool is not built yet is
        /// left out).
        /// </summary>
        public IEnumerable<IWorkspaceToolPaneItem> Tools
        {
            get { return ToolPane.Controls.Where(control => control != null).ToList(); }
        }

        /// <summary>
        /// Every entry the user may put in the tool pane.
        /// </summary>
        public IEnumerable<IWorkspaceToolPaneItem> AvailableTools
        {
            get { return ToolPane.AvailableControls.Where(control => control != null).ToList(); }
        }

        /// <summary>
        /// The groups (flyouts) among the available entries.
        /// </summary>
        public IEnumerable<IWorkspaceToolPaneItem> AvailableGroupedTools
        {
            get { return ToolPane.AvailableControls.Where(control => control != null && control.HasChildren).ToList(); }
        }

        /// <summary>
        /// Puts the default tools back in the tool pane.
        /// </summary>
        public void ResetTools()
        {
            ToolPane.Reset();
        }

        /// <summary>
        /// The kinds of tool the workspace offers: those of its available tools, flyouts
        /// included.
        /// </summary>
        public virtual IEnumerable<ToolType> GetToolTypes()
        {
            HashSet<ToolType> toolTypes = new HashSet<ToolType>();
            foreach (WorkspaceToolPaneControl control in WorkspaceToolPaneControlFactory.Create(GetAvailableTools(), this))
            {
                WorkspaceToolPaneFlyout flyout = control as WorkspaceToolPaneFlyout;
                if (flyout != null)
                {
                    foreach (WorkspaceToolPaneButton button in flyout.Buttons)
                    {
                        toolTypes.Add(button.ToolType);
                    }
                }
                else if (control != null && !(control is WorkspaceToolPaneSeparator))
                {
                    toolTypes.Add(control.ToolType);
                }
            }
            return toolTypes;
        }

        /// <summary>
        /// The top toolbar the workspace starts with; empty for a plain workspace.
        /// </summary>
        public virtual ReadOnlyCollection<WorkspaceToolbarItem> GetDefaultToolbar()
        {
            return new List<WorkspaceToolbarItem>().AsReadOnly();
        }

        /// <summary>
        /// Every entry the user may put in the top toolbar.
        /// </summary>
        public virtual ReadOnlyCollection<WorkspaceToolbarItem> GetAvailableToolbar()
        {
            return GetDefaultToolbar();
        }

        /// <summary>
        /// The entries of the top toolbar as the toolbar customisation sees them.
        /// </summary>
        public IEnumerable<IWorkspaceToolbarItem> DefaultToolbar => GetDefaultToolbar();

        public IEnumerable<IWorkspaceToolbarItem> AvailableToolbar => GetAvailableToolbar();

        IEnumerable<IWorkspaceItem> IWorkspace.AvailableToolbar => GetAvailableToolbar();

        private ObservableCollection<WorkspaceToolbarItem> m_toolbar;

        /// <summary>
        /// The entries of the top toolbar as the user arranged them (the toolbar customisation
        /// drops entries in this list): first the toolbar saved in the workspace's folder, or the
        /// default entries when none is saved.
        /// </summary>
        public ObservableCollection<WorkspaceToolbarItem> Toolbar
        {
            get
            {
                if (m_toolbar == null)
                {
                    m_toolbar = new ObservableCollection<WorkspaceToolbarItem>(SavedToolbar);
                }
                return m_toolbar;
            }
        }

        /// <summary>
        /// The toolbar saved in the workspace's folder, or the default entries when none is saved
        /// (or it was saved under another toolbar schema).
        /// </summary>
        private IEnumerable<WorkspaceToolbarItem> SavedToolbar
        {
            get { return (IEnumerable<WorkspaceToolbarItem>)new WorkspaceSerialiser(this).LoadToolbar() ?? GetDefaultToolbar(); }
        }

        /// <summary>
        /// The toolbar goes back to the workspace's default entries, which the main window shows
        /// again.
        /// </summary>
        public void ResetToolbar()
        {
            SetToolbar(GetDefaultToolbar());
        }

        /// <summary>
        /// Writes the toolbar to the workspace's folder.
        /// </summary>
        public void SaveToolbar()
        {
            new WorkspaceSerialiser(this).SaveToolbar();
        }

        /// <summary>
        /// Reads the toolbar saved in the workspace's folder, which the main window shows.
        /// </summary>
        public void LoadToolbar()
        {
            SetToolbar(SavedToolbar);
        }

        /// <summary>
        /// The toolbar takes the entries, which the main window's toolbar, showing this list,
        /// shows.
        /// </summary>
        private void SetToolbar(IEnumerable<WorkspaceToolbarItem> items)
        {
            ObservableCollection<WorkspaceToolbarItem> toolbar = Toolbar;
            toolbar.Clear();
            foreach (WorkspaceToolbarItem item in items)
            {
                toolbar.Add(item);
            }
        }

        /// <summary>
        /// The kind of brush the workspace's brush tools start with; none for a plain workspace.
        /// </summary>
        public virtual PreferredBrushType PreferredBrush
        {
            get { return default(PreferredBrushType); }
        }

        /// <summary>
        /// Brings a tool pane saved under an older tool schema up to date; returns true when it
        /// changed the tools. A plain workspace changes nothing.
        /// </summary>
        public virtual bool OnToolsSchemaChanged(List<WorkspaceToolPaneControl> ids, int fileVersion)
        {
            return false;
        }

        /// <summary>
        /// Adds the workspace's studio panel toggles to the Window menu.
        /// </summary>
        protected virtual void AddStudioPanels(List<WorkspaceMenuItem> items)
        {
        }

        /// <summary>
        /// Adds the workspace's manager dialogs to the Window menu.
        /// </summary>
        protected virtual void AddWindowMenuManagers(List<WorkspaceMenuItem> items)
        {
        }

        /// <summary>
        /// Adds the workspace's own entries to the Text menu.
        /// </summary>
        public virtual void AddTextMenuItems(List<WorkspaceMenuItem> items)
        {
        }

        #endregion

        #region Studio

        private readonly WorkspacePageFactory m_pageFactory = new WorkspacePageFactory();

        /// <summary>
        /// Makes the workspace's studio pages.
        /// </summary>
        public WorkspacePageFactory PageFactory
        {
            get { return m_pageFactory; }
        }

        private WindowProfile m_defaultPages;

        /// <summary>
        /// The page of the identifier in the workspace's own layout (made once), whose titles a
        /// page made again from a saved or copied layout takes; null when that layout has none.
        /// </summary>
        public StudioPage GetDefaultPage(uint uid)
        {
            m_defaultPages ??= GetDefaultWindowProfile();
            return m_defaultPages.Find(x => x is StudioPage page && page.UId == uid) as StudioPage;
        }

        /// <summary>
        /// The studio panels of the workspace's layout (its window profile), in layout order,
        /// hidden ones included, each as the descriptor of its page; document pages are not
        /// panels. None before the workspace has a layout.
        /// </summary>
        public IEnumerable<IPageDescriptor> AvailablePanels
        {
            get
            {
                List<IPageDescriptor> panels = new List<IPageDescriptor>();
                if (WindowProfile != null)
                {
                    AddPanels(WindowProfile, panels);
                }
                return panels;
            }
        }

        private static void AddPanels(StudioGroup group, List<IPageDescriptor> panels)
        {
            foreach (StudioObject child in group)
            {
                StudioGroup inner = child as StudioGroup;
                StudioPage page = child as StudioPage;
                if (inner != null)
                {
                    AddPanels(inner, panels);
                }
                else if (page != null && !(page is StudioDocumentPage))
                {
                    panels.Add(new IPageDescriptor(page.UId) { LongName = page.Title, ShortName = page.ShortTitle });
                }
            }
        }

        // The pages of the default layout, shelf by shelf and book by book, for the default
        // window profile. A plain workspace has none, so its default layout is the document area
        // alone.

        protected virtual IEnumerable<IStudioShelf> GetDefaultLeftStudioPages()
        {
            return new List<IStudioShelf>();
        }

        protected virtual IEnumerable<IStudioShelf> GetDefaultRightStudioPages()
        {
            return new List<IStudioShelf>();
        }

        protected virtual IEnumerable<IStudioShelf> GetDefaultTopStudioPages()
        {
            return new List<IStudioShelf>();
        }

        protected virtual IEnumerable<IStudioShelf> GetDefaultBottomStudioPages()
        {
            return new List<IStudioShelf>();
        }

        protected virtual IEnumerable<IStudioBook> GetDefaultFloatingStudioPages()
        {
            return new List<IStudioBook>();
        }

        #endregion

        #region Menu

        private IList<WorkspaceMenuItem> m_menu;

        /// <summary>
        /// The workspace's menu bar: the default menus, with each command's shortcut beside it.
        /// Built when first asked for and again after the shortcuts change.
        /// </summary>
        public IList<WorkspaceMenuItem> Menu
        {
            get
            {
                if (m_menu == null || m_commandShortcutMap == null)
                {
                    m_menu = GetDefaultMenu();
                    SetGestureText(m_menu);
                }
                return m_menu;
            }
        }

        #endregion

        #region Opening and closing

        /// <summary>
        /// Called before the workspace becomes the current one; setting Cancel keeps the current
        /// one.
        /// </summary>
        public virtual void OnOpening(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Called once the workspace is the current one.
        /// </summary>
        public virtual void OnOpened(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Called before another workspace replaces this one; setting Cancel keeps this one.
        /// </summary>
        public virtual void OnClosing(CancelEventArgs e)
        {
        }

        #endregion

        #region What the workspaces of the products ask of the base

        /// <summary>
        /// True while the workspace is closed without asking the user (its OnClosing then keeps
        /// nothing open for an answer).
        /// </summary>
        public bool SuppressClosingCheck { get; set; }

        /// <summary>
        /// True for the first of the main workspaces, the one the program starts in.
        /// </summary>
        protected bool IsDefaultWorkspace
        {
            get
            {
                IWorkspaceProviderService provider = Application.Current.GetService<IWorkspaceProviderService>();
                return provider != null && provider.MainWorkspaces.FirstOrDefault() == this;
            }
        }

        /// <summary>
        /// True when the product of the given identifier is the one running, or is linked to it,
        /// so that its workspace can be offered.
        /// </summary>
        protected bool CheckAvailable(Velmelia.Interop.Persona.Application.ProductID product)
        {
            Application application = Application.Current;
            return application.GetProductID() == product || application.GetService<InteropService>().StudioLinkAvailable(product);
        }

        /// <summary>
        /// Adds the control of the given tool at the end of the list when the list holds none;
        /// true when it was added.
        /// </summary>
        protected bool AddTool(List<WorkspaceToolPaneControl> controls, WorkspaceToolPaneItemId id)
        {
            if (controls.Any(control => control != null && control.Id == id))
            {
                return false;
            }
            WorkspaceToolPaneControl added = WorkspaceToolPaneControlFactory.Create(id, this);
            if (added == null)
            {
                return false;
            }
            controls.Add(added);
            return true;
        }

        /// <summary>
        /// Gives each tool's tooltip the key of its tool, when the shortcuts give it one.
        /// </summary>
        public void SetToolPaneItemToolTips(IEnumerable<WorkspaceToolPaneControl> controls)
        {
            List<WorkspaceToolTypeShortcut> toolKeys = Shortcuts.ToolTypes;
            foreach (WorkspaceToolPaneControl control in controls)
            {
                WorkspaceToolTypeShortcut shortcut = toolKeys?.FirstOrDefault(key => key.ToolType == control.ToolType);
                control.ToolTip = shortcut == null ? null : control.Text + " (" + ShortcutManager.GetShortcutText(new Shortcut(shortcut.Key, (short)shortcut.Char, shortcut.ModifierKeys)) + ")";
            }
        }

        /// <summary>
        /// The keys of the tools' own functions; no function has one until the user gives it one.
        /// </summary>
        protected List<WorkspaceToolKeyShortcut> CreateToolKeysShortcuts()
        {
            return new List<WorkspaceToolKeyShortcut>();
        }

        /// <summary>
        /// The entry that opens the document in Publisher, in the products that can.
        /// </summary>
        protected WorkspaceMenuItem CreateEditInPublisherCommand()
        {
            return new OptionalMenuItem(typeof(EditInPublisherCommand), () => Application.Current.CanEditInPublisher);
        }

        /// <summary>
        /// The entry that opens the document in Photo, in the products that can.
        /// </summary>
        protected WorkspaceMenuItem CreateEditInPhotoCommand()
        {
            return new OptionalMenuItem(typeof(EditInPhotoCommand), () => Application.Current.CanEditInPhoto);
        }

        /// <summary>
        /// The entry that signs the user out and ends the program, while the user is signed in.
        /// </summary>
        protected WorkspaceMenuItem CreateSignOutAndExitCommand()
        {
            return new OptionalMenuItem(typeof(SignOutAndExitCommand), () => WebServicesInterface.HasSession());
        }

        /// <summary>
        /// The View menu entry that hides or shows all guides at once.
        /// </summary>
        protected WorkspaceMenuItem CreateToggleHideAllGuidesCommand()
        {
            return new WorkspaceMenuItem(typeof(ToggleHideAllGuidesCommand));
        }

        /// <summary>
        /// The default key of ToggleHideAllGuidesCommand, Ctrl+Shift+W, as the other workspaces
        /// give it.
        /// </summary>
        protected WorkspaceCommandShortcut CreateToggleHideAllGuidesShortcut()
        {
            return new WorkspaceCommandShortcut(typeof(ToggleHideAllGuidesCommand), Key.W, ModifierKeys.Control | ModifierKeys.Shift);
        }

        /// <summary>
        /// The File menu entry that offers the document to a peer (another application, through
        /// the P2P document offer). No part holds that offer's command or dialog, only its
        /// strings, so the entry shows nothing and the dynamic separator after it stays hidden.
        /// </summary>
        protected WorkspaceMenuItem CreateSendDocumentToPeerCommand()
        {
            return new NoEntriesMenuItem();
        }

        /// <summary>
        /// A group of entries that has none to show.
        /// </summary>
        private class NoEntriesMenuItem : WorkspaceDynamicMenuItems
        {
            public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
            {
                return Array.Empty<WorkspaceMenuItem>();
            }
        }

        /// <summary>
        /// A command entry shown only while its condition holds, asked each time the menu opens.
        /// </summary>
        private class OptionalMenuItem : WorkspaceDynamicMenuItems
        {
            private readonly WorkspaceMenuItem m_item;
            private readonly Func<bool> m_isShown;

            public OptionalMenuItem(Type commandType, Func<bool> isShown)
            {
                m_item = new WorkspaceMenuItem(commandType);
                m_isShown = isShown;
            }

            public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
            {
                return m_isShown() ? new[] { m_item } : Array.Empty<WorkspaceMenuItem>();
            }

            public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
            {
                m_item.SetGestureText(commandShortcutMap);
            }
        }

        #endregion
    }
}
