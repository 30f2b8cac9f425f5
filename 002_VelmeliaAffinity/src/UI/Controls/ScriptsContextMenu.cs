using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public class ScriptsContextMenu : ContextMenu
    {
        /// <summary>
        /// CanExecute is re-queried on every open so items enable or disable for the current state.
        /// Every item must be a MenuItem; the loop's cast throws on anything else.
        /// </summary>
        protected override void OnOpened(RoutedEventArgs e)
        {
            // Ensure the context menu's commands' CanExecute gets re-evaluated when the context menu is opened
            foreach (MenuItem menuItem in this.Items)
            {
                if (menuItem.Command is Velmelia.Interop.Persona.Commands.DelegateCommand command)
                    command.RaiseCanExecuteChanged();
            }
        }
    }
}
