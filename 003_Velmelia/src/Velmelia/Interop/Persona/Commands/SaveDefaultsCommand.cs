using System.Windows;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_File/Group_Defaults", MenuOrder = 2, MenuText = "Velmelia.Interop.Persona.Commands.SaveDefaults")]
    public class SaveDefaultsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Defaults are saved only when a document is open; with no document the menu entry
            // stays disabled rather than saving an empty state.
            return GetCurrentDocument() != null;
        }
    }
}
