/*
 * Opens the margins dialog modally and is enabled only while a current document exists.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Affinity.UI.Dialogs;
using System.Windows;
namespace Velmelia.Affinity.Commands
{
    class MarginsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }
        public override void Execute(object parameter)
        {
            // Blocks until the dialog closes, and its result is not used.
            new MarginsDialog().ShowDialog();
        }
    }
}
