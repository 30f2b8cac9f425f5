/*
 * Adds a checkable item to the main menu's utilities group, enabled only while the current view is
 * non-null.
 */
using System.Windows;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Utilities", MenuOrder = 30, MenuText = "Velmelia.Interop.Persona.Commands.SaveHistoryWithDocumentCommand")]
    public class SaveHistoryWithDocumentCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetCurrentView() != null;
        }

        /// <summary>
        /// Reports the item as checkable, so it can show a checked or unchecked state.
        /// </summary>
        public override bool IsCheckable => true;
    }
}
