using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Tools", MenuOrder = 9, MenuText = "Velmelia.Interop.Persona.Commands.SetRasterNodeToolDepthCommand",
                             ToolbarPath = "Tools/MenuGroup_Persona/Group_Tools", ToolbarText = "Velmelia.Interop.Persona.Commands.SetRasterNodeToolDepthCommand",
                             ShortcutKey = "RasterNodeDepth")]
    public class SetRasterNodeToolDepthCommand : SetToolCommand
    {
        public override void Execute(object parameter)
        {
            // The incoming parameter is ignored and the sampled-depth tool is always passed on,
            // whatever the caller supplied.
            base.Execute(ToolType.SelectSampledDepth);
        }

        // Path to icon.
        public override string MenuIconName
        {
            // The icon is chosen each time it is read, so it follows the current result of
            // MayUseProColourSelectTool rather than a value fixed at start-up.
            get { return UseHelper.MayUseProColourSelectTool() ? "crown_pro" : "crown"; }
        }
    }
}
