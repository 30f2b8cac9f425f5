using System.Windows;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </summary>
    /// <seealso cref="Command" />
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_File/Group_Defaults", MenuOrder = 3, MenuText = "Velmelia.Interop.Persona.Commands.RevertDefaults")]
    public class RevertDefaultsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // This command has its own menu text, next to SaveDefaultsCommand in its MenuOrder
            // slot; it is enabled only while a document is open.
            return GetCurrentDocument() != null;
        }
    }
}
