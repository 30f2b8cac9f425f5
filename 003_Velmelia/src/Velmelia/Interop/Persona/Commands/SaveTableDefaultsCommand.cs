using System.Windows.Ink;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    ////***********
    //// Default Table
    ////***********

    /// <summary>
    /// Save the current style and shape tool state as the default table formatting.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 2,
    MenuText = "Velmelia.Interop.Persona.Commands.SaveTableDefaultsCommand")]
    public class SaveTableDefaultsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Table defaults come from the current tool state, so the command is disabled when no
            // tool is active.
            return GetCurrentTool() != null;
        }
    }

    //// *************
    //// INSERT COLUMN
    //// *************

    /// <summary>
    /// Insert a column to the left of the selected cell OR right if the first cell is in column 0
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Insert",
    MenuOrder = 0,
    MenuText = "Velmelia.Interop.Persona.Commands.InsertTableColumnCommand")]
    public class InsertTableColumnCommand : Command
    {
    }

    //// *************
    //// DELETE OPTIONS
    //// *************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Delete",
    MenuOrder = 0,
    MenuText = "Velmelia.Interop.Persona.Commands.DeleteTableColumnCommand")]
    public class DeleteTableColumnCommand : Command
    {
    }

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Delete",
    MenuOrder = 2,
    MenuText = "Velmelia.Interop.Persona.Commands.DeleteTableColumnCommand")]
    public class DeleteTableColumnsCommand : DeleteTableColumnCommand
    {
    }

    //// *********************
    //// MERGE COLUMNS OPTIONS
    //// *********************

    /// <summary>
    /// Merges the specified cell to the right, so the right cell inherits the outline and fill of the specified cell, 
    /// and adds the text from the specified cell to the right.
    /// </summary>
    /// <remarks>
    /// If the specified cell is the last cell in its row, the text will be appended to the previous cell. 
    /// In this case the new cell inherits the outline and fill of the specified cell.
    /// </remarks>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 4.5,
    MenuText = "Velmelia.Interop.Persona.Commands.MergeTableColumnCommand")]
    public class MergeTableColumnCommand : Command
    {
        /// <summary>
        /// The parameter must be a boxed int: the cast throws on null or on any other type, and -1
        /// means that no merge operation is available.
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

            // -1 stands for no merge operation; any other value enables the command, provided a
            // tool is present.
            if (operation == -1)
            {
                return false;
            }
            return true;
        }
    }

    //// **********************
    //// SEPARATE COLUMN OPTION
    //// ***********************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 5,
    MenuText = "Velmelia.Interop.Persona.Commands.SeparateTableColumnCommand")]
    public class SeparateTableColumnCommand : Command
    {
    }

    ////***********
    //// DISTRIBUTE TABLE COLUMN OPTION
    ////***********

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 6,
    MenuText = "Velmelia.Interop.Persona.Commands.EvenlyDistributeTableRowsCommand")]
    public class EvenlyDistributeTableRowsCommand : Command
    {
    }

    //// *********************
    //// AUTOFIT TABLE COLUMN OPTION
    //// *********************

    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table",
    MenuOrder = 7,
    MenuText = "Velmelia.Interop.Persona.Commands.AutoFitTableColumnCommand")]
    public class AutoFitTableColumnCommand : Command
    {
    }
}
