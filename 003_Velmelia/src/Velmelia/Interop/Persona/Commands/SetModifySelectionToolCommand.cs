using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base for the selection-refinement tool commands; each subclass only passes the tool it
    /// selects, and all of them share the SelectionRefine shortcut, so that key reaches the whole
    /// group.
    /// </summary>
    public abstract class SetModifySelectionToolCommand : SetToolCommand
    {
        /// <summary>
        /// Set once by the constructor and never changed afterwards, so each instance always stands
        /// for exactly one tool.
        /// </summary>
        private ToolType m_toolType;

        /// <summary>
        /// Protected so that only the subclasses below can fix the tool type, each through its
        /// parameterless constructor, which the registration attribute needs.
        /// </summary>
        protected SetModifySelectionToolCommand(ToolType toolType)
        {
            m_toolType = toolType;
        }
    }

    // SetGrowShrinkSelectionToolCommand command.
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 12, MenuText = "Velmelia.Interop.Persona.Commands.SetGrowShrinkSelectionToolCommand",
                                     ToolbarPath = "Tools/MenuGroup_Toolbar/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetGrowShrinkSelectionToolCommand",
                                     ShortcutKey = "SelectionRefine", Image = "growshrinkselection")]
    public class SetGrowShrinkSelectionToolCommand : SetModifySelectionToolCommand
    {
        /// <summary>
        /// Menu order 12 puts this first in the refinement group; orders 12 to 16 must stay
        /// consecutive to keep the group together.
        /// </summary>
        public SetGrowShrinkSelectionToolCommand() : base(ToolType.GrowShrinkSelection)
        {
        }
    }

    // SetFeatherSelectionToolCommand command.
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 13, MenuText = "Velmelia.Interop.Persona.Commands.SetFeatherSelectionToolCommand",
                                     ToolbarPath = "Tools/MenuGroup_Toolbar/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetFeatherSelectionToolCommand",
                                     ShortcutKey = "SelectionRefine", Image = "featherselection")]
    public class SetFeatherSelectionToolCommand : SetModifySelectionToolCommand
    {
        /// <summary>
        /// Binds this entry to the feather tool; the shared shortcut key means this entry and its
        /// siblings answer to the same key.
        /// </summary>
        public SetFeatherSelectionToolCommand() : base(ToolType.FeatherSelection)
        {
        }
    }

    // SmoothSelectionTool command.
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 14, MenuText = "Velmelia.Interop.Persona.Commands.SetSmoothSelectionToolCommand",
                                     ToolbarPath = "Tools/MenuGroup_Toolbar/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetSmoothSelectionToolCommand",
                                     ShortcutKey = "SelectionRefine", Image = "smoothselection")]
    public class SetSmoothSelectionToolCommand : SetModifySelectionToolCommand
    {
        /// <summary>
        /// Binds this entry to the smooth tool at menu order 14, between feather and refine.
        /// </summary>
        public SetSmoothSelectionToolCommand() : base(ToolType.SmoothSelection)
        {
        }
    }

    // RefineSelectionTool command.
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 15, MenuText = "Velmelia.Interop.Persona.Commands.SetRefineSelectionToolCommand",
                                     ToolbarPath = "Tools/MenuGroup_Toolbar/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetRefineSelectionToolCommand",
                                     ShortcutKey = "SelectionRefine", Image = "refineselection")]
    public class SetRefineSelectionToolCommand : SetModifySelectionToolCommand
    {
        /// <summary>
        /// Binds this entry to the refine tool at menu order 15.
        /// </summary>
        public SetRefineSelectionToolCommand() : base(ToolType.RefineSelection)
        {
        }
    }

    // OutlineSelectionTool command.
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 16, MenuText = "Velmelia.Interop.Persona.Commands.SetOutlineSelectionToolCommand",
                                     ToolbarPath = "Tools/MenuGroup_Toolbar/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetOutlineSelectionToolCommand",
                                     ShortcutKey = "SelectionRefine", Image = "outlineselection")]
    public class SetOutlineSelectionToolCommand : SetModifySelectionToolCommand
    {
        /// <summary>
        /// Binds this entry to the outline tool; at order 16 it is the last of the refinement
        /// group.
        /// </summary>
        public SetOutlineSelectionToolCommand() : base(ToolType.OutlineSelection)
        {
        }
    }
}
