using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    //***************
    // MERGE
    //***************

    /// <summary>
    /// Merge currently selected cells.
    /// </summary>
    /// <remarks>
    /// This command is registered with the plugin subsystem to appear as a toolbar item 
    /// thanks to the below attribute specifying toolbar text, target toolbar path, and the icon name.
    /// </remarks>
    [ExtensibilityEntryPoint(ToolbarPath = "Toolbars/MenuGroup_ToolbarStyle/GroupToolbarStyleTable",
    ToolbarOrder = 2.5,
    ToolbarText = "Velmelia.Interop.Persona.Commands.MergeTableSelectionCommand", Image = "mergecells")]
    public class MergeTableSelectionCommand : Command
    {
        /// <summary>
        /// This matches the Image name in the attribute above, so the menu and the toolbar show the
        /// same icon.
        /// </summary>
        public override string IconName => "mergecells";
    }

    ////*******************
    //// SEPARATE CELLS
    ////*******************

    /// <summary>
    /// Separate the currently selected cell.
    /// </summary>
    /// <remarks>
    /// This command is registered with the plugin subsystem to appear as a toolbar item 
    /// thanks to the below attribute specifying toolbar text, target toolbar path, and the icon name.
    /// </remarks>
    [ExtensibilityEntryPoint(ToolbarPath = "Toolbars/MenuGroup_ToolbarStyle/GroupToolbarStyleTable",
    ToolbarOrder = 3.5,
    ToolbarText = "Velmelia.Interop.Persona.Commands.SeparateTableSelectionCommand", Image = "separatecells")]
    public class SeparateTableSelectionCommand : Command
    {
        /// <summary>
        /// This matches the Image name in the attribute above, so both entry points show one icon.
        /// </summary>
        public override string IconName => "separatecells";
    }
}
