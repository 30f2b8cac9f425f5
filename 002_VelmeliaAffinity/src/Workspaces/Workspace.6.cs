using System;
using System.Collections.Generic;
using System.ComponentModel;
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

        /// <summary>
        /// The name the workspace is known by in code and files.
        /// </summary>
        public virtual string Name
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The name shown to the user; the workspaces give theirs from the string table.
        /// </summary>
        public virtual string LocalName
        {
            get { return Name; }
        }

        /// <summary>
        /// The number the workspace is saved under; 0 for a workspace that has none.
        /// </summary>
        public virtual uint AffinityId
        {
            get { return 0; }
        }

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
    }
}
