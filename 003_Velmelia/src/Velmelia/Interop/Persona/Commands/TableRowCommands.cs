using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    //// **********
    //// INSERT ROWS
    //// **********

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Insert",
    MenuOrder = 0.5,
    MenuText = "Velmelia.Interop.Persona.Commands.InsertTableRowCommand")]
    public class InsertTableRowCommand : Command
    {
    }

    //// *************
    //// DELETE OPTIONS
    //// *************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Delete",
    MenuOrder = 1,
    MenuText = "Velmelia.Interop.Persona.Commands.DeleteTableRowCommand")]
    public class DeleteTableRowCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Delete",
    MenuOrder = 3,
    MenuText = "Velmelia.Interop.Persona.Commands.DeleteTableRowCommand")]
    public class DeleteTableRowsCommand : DeleteTableRowCommand
    {
    }

    //// *********************
    //// MERGE ROWS
    //// *********************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 4.5,
    MenuText = "Velmelia.Interop.Persona.Commands.MergeTableRowCommand")]
    public class MergeTableRowCommand : Command
    {
        /// <summary>
        /// As with column merging, the parameter must be a boxed int, or the cast throws on null or
        /// any other type; -1 disables the command.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            // If there's no table tool, don't allow merging
            if (GetCurrentTool() == null)
            {
                return false;
            }
            // Without a merge operation, we should prevent the execution of the command.
            var operation = (int)parameter;

            // -1 means that no merge operation is available; every other value, including other
            // negative ones, is accepted.
            if (operation == -1)
            {
                return false;
            }
            return true;
        }
    }

    //// **********************
    //// SEPARATE ROW OPTION
    //// ***********************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 5,
    MenuText = "Velmelia.Interop.Persona.Commands.SeparateTableRowCommand")]
    public class SeparateTableRowCommand : Command
    {
    }

    //// ***********
    //// DISTRIBUTE
    //// ***********

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 6,
    MenuText = "Velmelia.Interop.Persona.Commands.EvenlyDistributeTableColumnsCommand")]
    public class EvenlyDistributeTableColumnsCommand : Command
    {
    }

    //// *********************
    //// AUTOFIT TABLE ROW OPTION
    //// *********************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 8,
    MenuText = "Velmelia.Interop.Persona.Commands.AutoFitTableRowCommand")]
    public class AutoFitTableRowCommand : Command
    {
    }
}
