/*
 * Registers a tool-switching command on the main menu, the Persona toolbar and the
 * RasterNodeColour shortcut; running it selects the sampled-colour tool.
 */
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 8, MenuText = "Velmelia.Interop.Persona.Commands.SetRasterNodeToolColourCommand",
                                     ToolbarPath = "Tools/MenuGroup_Persona/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetRasterNodeToolColourCommand",
                                     ShortcutKey = "RasterNodeColour", Image = "crown")]
    public class SetRasterNodeToolColourCommand : SetToolCommand
    {
        /// <summary>
        /// Ignores the incoming parameter and passes the fixed ToolType.SelectSampledColour to the
        /// base Execute, so every menu, toolbar or shortcut invocation picks the same tool.
        /// </summary>
        public override void Execute(object parameter)
        {
            base.Execute(ToolType.SelectSampledColour);
        }
    }
}
