/*
 * Defines the kinds of entry a workspace tool pane holds: single buttons, flyouts that group
 * buttons under one slot, and separators. A flyout owns its buttons, sets itself as each button's
 * Parent and tracks one selected button, passing it to SetEqualTo whenever the selection changes.
 * Each kind clones itself through a constructor followed by SetEqualTo, and compares itself
 * through a typed Equals that treats a control of another kind as null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    public class WorkspaceToolPaneButton : WorkspaceToolPaneControl, IEquatable<WorkspaceToolPaneButton>
    {
        public WorkspaceToolPaneButton(WorkspaceToolPaneItemId id, ToolType toolType) : base(id, toolType)
        {
        }

        /// <summary>
        /// Registers the command type with the application's command service and keeps the command
        /// it returns.
        /// </summary>
        public WorkspaceToolPaneButton(WorkspaceToolPaneItemId id, ToolType toolType, Type commandType) : base(id, toolType)
        {
            var commands = Application.Current.GetService<ICommandService>();
            this.Command = commands.RegisterCommand(commandType);
        }

        /// <summary>
        /// Either type may be null, and the matching command is then left unset.
        /// </summary>
        public WorkspaceToolPaneButton(WorkspaceToolPaneItemId id, ToolType toolType, Type commandType, Type doubleClickCommandType) : base(id, toolType)
        {
            var commands = Application.Current.GetService<ICommandService>();
            if (commandType != null)
            {
                this.Command = commands.RegisterCommand(commandType);
            }
            if (doubleClickCommandType != null)
            {
                this.DoubleClickCommand = commands.RegisterCommand(doubleClickCommandType);
            }
        }

        public override bool HasChildren => false;

        public override bool Equals(WorkspaceToolPaneControl other)
        {
            return this.Equals(other as WorkspaceToolPaneButton);
        }

        public bool Equals(WorkspaceToolPaneButton other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Built with the two-argument constructor, so no command is registered again; everything
        /// else is left to SetEqualTo(this).
        /// </summary>
        public override object Clone()
        {
            var clone = new WorkspaceToolPaneButton(this.Id, this.ToolType);
            clone.SetEqualTo(this);
            return clone;
        }
    }

    public class WorkspaceToolPaneFlyout : WorkspaceToolPaneControl, IEquatable<WorkspaceToolPaneFlyout>
    {
        private readonly string m_description;
        private readonly ReadOnlyCollection<WorkspaceToolPaneButton> m_buttons;
        private WorkspaceToolPaneItemId m_selectedId;

        public WorkspaceToolPaneFlyout(WorkspaceToolPaneItemId id, string description,
            IList<WorkspaceToolPaneButton> buttons) : base(id)
        {
            this.m_description = description;
            // Each button gets this flyout as its Parent, and the first button, if any, becomes
            // the initial selection.
            m_buttons = new ReadOnlyCollection<WorkspaceToolPaneButton>(buttons);
            foreach (WorkspaceToolPaneButton button in m_buttons)
            {
                button.Parent = this;
            }
            if (m_buttons.Count > 0)
            {
                this.SetEqualTo(m_buttons[0]);
            }
        }

        public override object Clone()
        {
            // The same button instances are passed in, so the constructor sets their Parent to the
            // clone.
            var clone = new WorkspaceToolPaneFlyout(this.Id, this.Description, this.Buttons);
            clone.SetEqualTo(this);
            // SetEqualTo(this) has just set the selection to the flyout's own Id, so the original
            // selection is copied back afterwards.
            clone.m_selectedId = this.m_selectedId;
            return clone;
        }

        public WorkspaceToolPaneItemId SelectedId
        {
            get => m_selectedId;
            // SingleOrDefault throws if two buttons share the id; with no match it passes null,
            // which leaves m_selectedId as it was.
            set => SetEqualTo(Buttons.Where(x => x.Id == value).SingleOrDefault());
        }

        protected override void SetEqualTo(WorkspaceToolPaneControl control)
        {
            // A null control keeps the current selection but is still handed to the base.
            if (control != null)
            {
                m_selectedId = control.Id;
            }

            base.SetEqualTo(control);
        }

        public override bool HasChildren => m_buttons != null && m_buttons.Count > 0;

        public string Description => m_description;

        public override string OriginalText => m_description;

        protected override IEnumerable<WorkspaceToolPaneControl> ItemChildren => m_buttons;

        public ReadOnlyCollection<WorkspaceToolPaneButton> Buttons => this.m_buttons;

        public void Update(WorkspaceToolPaneButton button)
        {
            SetEqualTo(button);
        }

        public override bool Equals(WorkspaceToolPaneControl other)
        {
            return this.Equals(other as WorkspaceToolPaneFlyout);
        }

        public bool Equals(WorkspaceToolPaneFlyout other)
        {
            if (other == null)
            {
                return false;
            }

            // Flyouts are equal when their buttons match in order, each pair compared by the
            // button's own Equals; description and selection are not compared.
            return this.Buttons.SequenceEqual(other.Buttons);
        }

        public override int GetHashCode()
        {
            // XOR ignores order: hashes 5 and 3 give 6 in either order, so button lists that are
            // equal in sequence give equal hashes.
            var hashCode = 0;
            foreach (var button in this.Buttons)
            {
                hashCode ^= button.GetHashCode();
            }

            return hashCode;
        }
    }

    public class WorkspaceToolPaneSeparator : WorkspaceToolPaneControl, IEquatable<WorkspaceToolPaneSeparator>
    {
        /// <summary>
        /// Every separator carries the fixed Separator id.
        /// </summary>
        public WorkspaceToolPaneSeparator() : base(WorkspaceToolPaneItemId.Separator)
        {
        }

        public override object Clone()
        {
            var clone = new WorkspaceToolPaneSeparator();
            clone.SetEqualTo(this);
            return clone;
        }

        public override bool HasChildren => false;

        public override bool Equals(WorkspaceToolPaneControl other)
        {
            // A control that is not a separator reaches the typed Equals as null.
            return this.Equals(other as WorkspaceToolPaneSeparator);
        }

        public bool Equals(WorkspaceToolPaneSeparator other)
        {
            return base.Equals(other);
        }
    }
}
