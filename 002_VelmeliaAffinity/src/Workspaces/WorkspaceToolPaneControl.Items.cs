using System.Collections.Generic;
using System.Linq;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// A tool pane entry as the tools customisation and the search see it: a tool, a group of
    /// tools (a flyout, whose buttons are its children) or a separator.
    /// </summary>
    public abstract partial class WorkspaceToolPaneControl : IWorkspaceToolPaneItem
    {
        private WorkspaceToolPaneControl m_parent;

        /// <summary>
        /// The group that holds the entry; null for an entry of the pane itself.
        /// </summary>
        public WorkspaceToolPaneControl Parent
        {
            get { return m_parent; }
            internal set { m_parent = value; }
        }

        /// <summary>
        /// The entries the group holds; none for a tool or a separator.
        /// </summary>
        protected virtual IEnumerable<WorkspaceToolPaneControl> ItemChildren
        {
            get { return Enumerable.Empty<WorkspaceToolPaneControl>(); }
        }

        /// <summary>
        /// The name the entry was made with: the name of its tool (a group gives its description).
        /// </summary>
        public virtual string OriginalText
        {
            get { return ToolTypeHelper.GetName(ToolType); }
        }

        uint IWorkspaceItem.Id => (uint)Id;

        IList<IWorkspaceItem> IWorkspaceToolPaneItem.Children => ItemChildren.Cast<IWorkspaceItem>().ToList();

        IWorkspaceItem IWorkspaceToolPaneItem.Parent => m_parent;

        bool IWorkspaceToolPaneItem.IsSeparator => this is WorkspaceToolPaneSeparator;

        bool IWorkspaceToolPaneItem.IsHidden => InitiallyHidden;

        /// <summary>
        /// The tool tip says the tool's name with its key; that is the line under the name.
        /// </summary>
        string IWorkspaceToolPaneItem.RichToolTipSubTitle => ToolTip;

        /// <summary>
        /// The entry shows the given entry (a group shows the tool last picked from it).
        /// </summary>
        void IWorkspaceToolPaneItem.AssignFrom(IWorkspaceToolPaneItem item)
        {
            SetEqualTo(item as WorkspaceToolPaneControl);
        }
    }
}
