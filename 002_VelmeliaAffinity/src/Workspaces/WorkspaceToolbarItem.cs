using System;
using System.Collections.Generic;
using System.Windows.Media;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// An entry of a workspace's top toolbar: a group of buttons, a button, or a space. Every
    /// entry knows the control type it was made for, which is what the workspace saves.
    /// </summary>
    public abstract class WorkspaceToolbarItem : NotifyPropertyChanged, IWorkspaceToolbarItem
    {
        private static readonly Dictionary<object, uint> s_ids = new Dictionary<object, uint>();

        private string m_text;

        protected WorkspaceToolbarItem(ToolbarControlType controlType)
        {
            ControlType = controlType;
        }

        public ToolbarControlType ControlType { get; private set; }

        /// <summary>
        /// The label shown with the entry.
        /// </summary>
        public virtual string Text
        {
            get { return m_text; }
            set { AssignAndNotify(ref m_text, value); }
        }

        public virtual string ToolTip
        {
            get { return Text; }
        }

        public virtual ImageSource Image
        {
            get { return null; }
        }

        /// <summary>
        /// The command run by the entry; null for a group or a space.
        /// </summary>
        public virtual Command Command
        {
            get { return null; }
        }

        public virtual bool HasChildren
        {
            get { return false; }
        }

        public virtual IEnumerable<WorkspaceToolbarItem> Children
        {
            get { return Array.Empty<WorkspaceToolbarItem>(); }
        }

        IEnumerable<IWorkspaceItem> IWorkspaceToolbarItem.Children => Children;

        /// <summary>
        /// The icon of the entry by name, as the search shows it: its command's icon name.
        /// </summary>
        string IWorkspaceToolbarItem.Image => Command?.IconName;

        /// <summary>
        /// The same for every entry of one command (or, without a command, of one control type),
        /// wherever it stands, so an entry reachable from several groups can be told apart from
        /// the others only once.
        /// </summary>
        public virtual uint Id
        {
            get { return GetId(ControlType); }
        }

        protected static uint GetId(object key)
        {
            lock (s_ids)
            {
                uint id;
                if (!s_ids.TryGetValue(key, out id))
                {
                    id = (uint)s_ids.Count + 1;
                    s_ids.Add(key, id);
                }
                return id;
            }
        }
    }

    /// <summary>
    /// A button that runs a command. The command is the one the command service holds for the
    /// type, so the button shares its state with the menus and shortcuts; its text, tooltip and
    /// icon are the command's.
    /// </summary>
    public class WorkspaceToolbarButton : WorkspaceToolbarItem
    {
        private Command m_command;
        private bool m_hasBackground = true;
        private double m_iconSize = 16;
        private bool m_hasPadding;

        public WorkspaceToolbarButton(Type commandType) : this(ToolbarControlType.None, commandType)
        {
        }

        public WorkspaceToolbarButton(ToolbarControlType controlType, Type commandType) : base(controlType)
        {
            CommandType = commandType;
        }

        public Type CommandType { get; private set; }

        public override Command Command
        {
            get
            {
                if (m_command == null && CommandType != null)
                {
                    m_command = Velmelia.Interop.Persona.Application.Current.GetService<ICommandService>().RegisterCommand(CommandType);
                }
                return m_command;
            }
        }

        public override string Text
        {
            get { return base.Text ?? Command?.Text; }
            set { base.Text = value; }
        }

        public override string ToolTip
        {
            get { return Command?.Description ?? Text; }
        }

        public override ImageSource Image
        {
            get { return Command?.Icon; }
        }

        public override uint Id
        {
            get { return CommandType != null ? GetId(CommandType) : base.Id; }
        }

        /// <summary>
        /// How the button offers its command's drop-down content; none unless the command has
        /// some.
        /// </summary>
        public virtual DropDownMode DropDownMode
        {
            get { return Command?.DropDownContent != null ? DropDownMode.DropDown : DropDownMode.None; }
        }

        public bool HasBackground
        {
            get { return m_hasBackground; }
            set { AssignAndNotify(ref m_hasBackground, value); }
        }

        public double IconSize
        {
            get { return m_iconSize; }
            set { AssignAndNotify(ref m_iconSize, value); }
        }

        public bool HasPadding
        {
            get { return m_hasPadding; }
            set { AssignAndNotify(ref m_hasPadding, value); }
        }
    }

    /// <summary>
    /// A button whose command opens a popup (the alignment options, for example) rather than
    /// acting at once.
    /// </summary>
    public class WorkspaceToolbarPopupButton : WorkspaceToolbarButton
    {
        public WorkspaceToolbarPopupButton(ToolbarControlType controlType, Type commandType) : base(controlType, commandType)
        {
        }

        public override DropDownMode DropDownMode
        {
            get { return DropDownMode.DropDown; }
        }
    }
}
