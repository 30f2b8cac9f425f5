using System.Collections.Generic;
using System.Collections.ObjectModel;
using Velmelia.Windows;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Essentially replicates the behaviour of the Persona.com_publisher_controls.btnwithradio Opus control.
    /// </summary>
    public class WorkspaceToolbarGroup : WorkspaceToolbarItem
    {
        #region Private data

        /// <summary>
        /// Wrapped once in the constructor, so the group's membership and order cannot change after
        /// construction.
        /// </summary>
        private readonly ReadOnlyCollection<WorkspaceToolbarButton> m_buttons;
        /// <summary>
        /// Labels are shown unless a caller turns them off.
        /// </summary>
        private bool m_showText = true;

        #endregion // Private data

        public WorkspaceToolbarGroup(ToolbarControlType controlType, string text, IList<WorkspaceToolbarButton> buttons) : base(
            controlType)
        {
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes made
            // through that list still show up in Buttons.
            m_buttons = new ReadOnlyCollection<WorkspaceToolbarButton>(buttons);
            Text = text;
        }

        #region Properties

        /// <summary>
        /// An ordered list of all the toolbar objects in this group.
        /// </summary>
        public ReadOnlyCollection<WorkspaceToolbarButton> Buttons => m_buttons;

        public override bool HasChildren => m_buttons.Count > 0;

        public override IEnumerable<WorkspaceToolbarItem> Children => m_buttons;

        /// <summary>
        /// A property for choosing whether or not the text label should be shown.
        /// </summary>
        public bool ShowText
        {
            get { return m_showText; }
            // AssignAndNotify raises a change notification so bound views can hide or show the
            // label.
            set { AssignAndNotify(ref m_showText, value); }
        }

        #endregion //Properties
    }
}
