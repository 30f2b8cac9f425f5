using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    /// <seealso cref="Command" />
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Table/Group_Import", MenuText = "Velmelia.Interop.Persona.Commands.ImportTableFormatsCommand")]
    public class ImportTableFormatsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Needs a current tool to import table formats into; without one the menu entry is
            // disabled.
            if (Tool.Current == null)
            {
                return false;
            }

            return true;
        }
    }
}
