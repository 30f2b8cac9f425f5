using System.Windows;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Interop", MenuOrder = 0.5, MenuText = "Velmelia.Interop.Persona.Commands.ResetFillContextCommand")]
    public class ResetFillContextCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Without an open document there is nothing whose fill context could be reset, so the
            // menu entry stays disabled until one exists.
            return GetCurrentDocument() != null;
        }
    }
}
