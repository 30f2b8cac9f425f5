using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Interop", MenuOrder = 3, MenuText = "Velmelia.Interop.Persona.Commands.SetFillContextToBlackAndWhiteCommand")]
    public class SetFillContextToBlackAndWhiteCommand : Command
    {
    }
}
