using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Interop", MenuOrder = 6, MenuText = "Velmelia.Interop.Persona.Commands.SwapLineAndFillCommand",
                                     ShortcutKey = "Invert")]
    public class SwapLineAndFillCommand : Command
    {
    }
}
