using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    ////*************
    //// SORTING TABLE OPTIONS
    ////*************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableAsc",
    MenuOrder = 0,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByRowCommand")]
    public class SortTableByRowCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableRow",
    MenuOrder = 2,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByRowCommand")]
    public class SortTableByRow2Command : SortTableByRowCommand
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableAsc",
    MenuOrder = 1,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByRowDescendingCommand")]
    public class SortTableByRowDescendingCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableRow",
    MenuOrder = 3,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByRowDescendingCommand")]
    public class SortTableByRowDescending2Command : SortTableByRowDescendingCommand
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableAsc",
    MenuOrder = 2,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByColumnCommand")]
    public class SortTableByColumnCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableColumn",
    MenuOrder = 0,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByColumnCommand")]
    public class SortTableByColumn2Command : SortTableByColumnCommand
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableAsc",
    MenuOrder = 3,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByColumnDescendingCommand")]
    public class SortTableByColumnDescendingCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_TableColumn",
    MenuOrder = 1,
    MenuText = "Velmelia.Interop.Persona.Commands.SortTableByColumnDescendingCommand")]
    public class SortTableByColumnDescending2Command : SortTableByColumnDescendingCommand
    {
    }
}
