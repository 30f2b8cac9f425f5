using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Workspaces
{
    /// <summary>
    /// An item of a workspace's toolbar or tools, as the customisation dialogs and the search
    /// see it: its identifier, its text, and whether other items sit under it.
    /// </summary>
    public interface IWorkspaceItem
    {
        uint Id { get; }

        string Text { get; }

        bool HasChildren { get; }
    }

    /// <summary>
    /// An item of a workspace's toolbar; a group holds the items under it.
    /// </summary>
    public interface IWorkspaceToolbarItem : IWorkspaceItem
    {
        IEnumerable<IWorkspaceItem> Children { get; }
    }

    /// <summary>
    /// An item of a workspace's tools: a tool, a group of tools, or a separator. A group's
    /// items know it as their parent, and a group takes on the settings of an item put in it.
    /// </summary>
    public interface IWorkspaceToolPaneItem : IWorkspaceItem
    {
        IList<IWorkspaceItem> Children { get; }

        IWorkspaceItem Parent { get; }

        bool IsSeparator { get; }

        bool IsHidden { get; }

        /// <summary>
        /// The text the item was made with, before the user renamed it.
        /// </summary>
        string OriginalText { get; }

        void AssignFrom(IWorkspaceToolPaneItem item);
    }
}
