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
        Velmelia.Interop.Persona.Commands.Command Command { get; }

        /// <summary>
        /// The name of the item's icon among the program's icons (the search shows it by name);
        /// null when the item has none.
        /// </summary>
        string Image { get; }

        string ToolTip { get; }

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

        /// <summary>
        /// Makes the item show the given item of its group (a group shows the tool last picked
        /// from it).
        /// </summary>
        void AssignFrom(IWorkspaceToolPaneItem item);

        /// <summary>
        /// The tool the item chooses.
        /// </summary>
        ToolType ToolType { get; }

        /// <summary>
        /// The line under the item's name in its rich tool tip.
        /// </summary>
        string RichToolTipSubTitle { get; }

        /// <summary>
        /// The name of the item's icon among the program's icons.
        /// </summary>
        string Image { get; }
    }
}
