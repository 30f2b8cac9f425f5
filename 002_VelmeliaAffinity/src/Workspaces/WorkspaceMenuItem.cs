using System;
using System.Collections.Generic;
using System.ComponentModel;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// One entry of a workspace menu: a command, a submenu of further entries, or (in the derived
    /// classes) a separator or a group of entries built when the menu opens. A command entry made
    /// from a command type gets the registered instance of that command from the command service,
    /// so every menu, toolbar and shortcut shares it, and shows the command's menu text unless it
    /// is given a text of its own.
    /// </summary>
    public class WorkspaceMenuItem : INotifyPropertyChanged
    {
        private string m_text;
        private string m_gestureText;
        private string m_shortcutText;
        private Command m_command;
        private IList<WorkspaceMenuItem> m_items;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the items, or the text they show, change after the menu was built.
        /// </summary>
        public event EventHandler ItemsChanged;

        protected WorkspaceMenuItem()
        {
        }

        public WorkspaceMenuItem(Type commandType)
        {
            CommandType = commandType;
        }

        public WorkspaceMenuItem(string text, Type commandType)
        {
            m_text = text;
            CommandType = commandType;
        }

        public WorkspaceMenuItem(string text, Type commandType, object commandParameter)
        {
            m_text = text;
            CommandType = commandType;
            CommandParameter = commandParameter;
        }

        /// <summary>
        /// An entry for a command instance that is not registered by type (one per workspace, for
        /// example).
        /// </summary>
        public WorkspaceMenuItem(string text, Command command)
        {
            m_text = text;
            m_command = command;
            CommandType = command?.GetType();
        }

        /// <summary>
        /// A submenu.
        /// </summary>
        public WorkspaceMenuItem(string text, IList<WorkspaceMenuItem> items)
        {
            m_text = text;
            m_items = items;
        }

        /// <summary>
        /// A submenu whose entry is laid out by the resource template of that key.
        /// </summary>
        public WorkspaceMenuItem(string text, string template, IList<WorkspaceMenuItem> items) : this(text, items)
        {
            Template = template;
        }

        /// <summary>
        /// The shown text: the one given, else the command's menu text, else empty (a group).
        /// </summary>
        public string Text
        {
            get
            {
                if (m_text == null && Command != null)
                {
                    return Command.MenuText;
                }
                return m_text ?? "";
            }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        /// <summary>
        /// The shortcut shown beside the text.
        /// </summary>
        public string GestureText
        {
            get { return m_gestureText; }
            set
            {
                if (m_gestureText != value)
                {
                    m_gestureText = value;
                    OnPropertyChanged(nameof(GestureText));
                }
            }
        }

        /// <summary>
        /// The name the entry goes by where its shortcut is set; the text when none is given.
        /// </summary>
        public string ShortcutText
        {
            get { return m_shortcutText ?? Text; }
            set
            {
                if (m_shortcutText != value)
                {
                    m_shortcutText = value;
                    OnPropertyChanged(nameof(ShortcutText));
                }
            }
        }

        public Type CommandType { get; private set; }

        public object CommandParameter { get; set; }

        /// <summary>
        /// The command run by the entry; null for a submenu, a separator or a group.
        /// </summary>
        public Command Command
        {
            get
            {
                if (m_command == null && CommandType != null)
                {
                    m_command = Velmelia.Interop.Persona.Application.Current.GetService<ICommandService>().RegisterCommand(CommandType);
                }
                return m_command;
            }
            set
            {
                if (m_command != value)
                {
                    m_command = value;
                    CommandType = value?.GetType();
                    OnPropertyChanged(nameof(Command));
                }
            }
        }

        /// <summary>
        /// The entries of a submenu; null for any other entry.
        /// </summary>
        public IList<WorkspaceMenuItem> Items
        {
            get { return m_items; }
            set
            {
                if (m_items != value)
                {
                    m_items = value;
                    OnPropertyChanged(nameof(Items));
                    OnItemsChanged();
                }
            }
        }

        /// <summary>
        /// Every entry the group can show, whatever the state of the document, so that each can
        /// be given a shortcut. Null when the group does not say.
        /// </summary>
        public IList<WorkspaceMenuItem> OriginalItems { get; set; }

        /// <summary>
        /// The key of the container template, when the entry is not drawn with the default one.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// True when the entry may be put in order with its neighbours by its text (the studio
        /// panel toggles of the Window menu).
        /// </summary>
        public bool IsSortable { get; set; }

        /// <summary>
        /// True for an entry that a group produced when its menu opened.
        /// </summary>
        public bool Expanded { get; set; }

        /// <summary>
        /// True when the entries of a group can be given shortcuts of their own.
        /// </summary>
        public bool CanConfigureShortcut { get; set; }

        public virtual bool IsSeparator
        {
            get { return false; }
        }

        /// <summary>
        /// True for a group whose entries are built when the menu opens.
        /// </summary>
        public virtual bool IsDynamic
        {
            get { return false; }
        }

        /// <summary>
        /// Puts the shortcut of the entry's command beside its text and does the same for the
        /// entries of a submenu. A command with more than one shortcut shows the first.
        /// </summary>
        public virtual void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
            List<WorkspaceCommandShortcut> shortcuts;
            if (CommandType != null && commandShortcutMap.TryGetValue(CommandType, out shortcuts) && shortcuts.Count > 0)
            {
                Shortcut shortcut = new Shortcut(shortcuts[0].Key, (short)shortcuts[0].Char, shortcuts[0].ModifierKeys);
                GestureText = ShortcutManager.GetShortcutText(shortcut);
            }
            if (m_items != null)
            {
                foreach (WorkspaceMenuItem item in m_items)
                {
                    item.SetGestureText(commandShortcutMap);
                }
            }
        }

        protected void OnItemsChanged()
        {
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A line between two groups of entries.
    /// </summary>
    public class WorkspaceMenuSeparator : WorkspaceMenuItem
    {
        public WorkspaceMenuSeparator()
        {
        }

        public override bool IsSeparator
        {
            get { return true; }
        }
    }

    /// <summary>
    /// A separator that is shown only when the group of entries built before it is not empty
    /// (after the recent documents, for example).
    /// </summary>
    public class WorkspaceMenuDynamicSeparator : WorkspaceMenuSeparator
    {
        public override bool IsDynamic
        {
            get { return true; }
        }
    }

    /// <summary>
    /// A command entry whose text comes from its command each time the menu opens (Undo and Redo
    /// name what they undo and redo), so it is never kept from an earlier opening.
    /// </summary>
    public class DynamicWorkspaceMenuItem : WorkspaceMenuItem
    {
        public DynamicWorkspaceMenuItem(Type commandType) : base(commandType)
        {
        }

        public override bool IsDynamic
        {
            get { return true; }
        }
    }

    /// <summary>
    /// A group of entries built by Expand each time the menu opens, in place of the group, from
    /// the state of the program (recent documents, snapshots, plug-ins).
    /// </summary>
    public abstract class WorkspaceDynamicMenuItems : WorkspaceMenuItem
    {
        protected WorkspaceDynamicMenuItems()
        {
        }

        public override bool IsDynamic
        {
            get { return true; }
        }

        /// <summary>
        /// True when the group shows as a submenu of its own rather than among its neighbours.
        /// </summary>
        public virtual bool IsMenu
        {
            get { return false; }
        }

        /// <summary>
        /// True when every entry of the menu holding the group comes from the group.
        /// </summary>
        public virtual bool IsAllDynamic
        {
            get { return false; }
        }

        /// <summary>
        /// True when the group shows as the one entry MonoItem, an ordinary button that runs a
        /// command, where a group cannot be shown (a toolbar, the list of customisable entries).
        /// </summary>
        public virtual bool IsMonoDynamic
        {
            get { return false; }
        }

        public virtual WorkspaceMenuItem MonoItem
        {
            get { return null; }
        }

        /// <summary>
        /// True when the group may be put where the user chooses (a customised toolbar).
        /// </summary>
        public virtual bool IsAllowable
        {
            get { return false; }
        }

        /// <summary>
        /// Builds the entries to show now.
        /// </summary>
        /// <param name="previous">The entries built at the last opening, or null.</param>
        /// <returns>The entries; null or empty when there are none.</returns>
        public abstract IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous);

        /// <summary>
        /// A group has no command of its own; its entries take their shortcuts when it builds
        /// them. Groups that show a shortcut override this.
        /// </summary>
        public override void SetGestureText(Dictionary<Type, List<WorkspaceCommandShortcut>> commandShortcutMap)
        {
        }
    }
}
