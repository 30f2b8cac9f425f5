using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public class ScriptsContextMenu : ContextMenu
    {
        /// <summary>
        /// CanExecute is re-queried on every open so items enable or disable for the current state.
        /// Entries that are not a MenuItem, such as separators, are skipped.
        /// </summary>
        protected override void OnOpened(RoutedEventArgs e)
        {
            // Ensure the context menu's commands' CanExecute gets re-evaluated when the context menu is opened
            foreach (object entry in this.Items)
            {
                if (entry is MenuItem menuItem && menuItem.Command is Velmelia.Interop.Persona.Commands.DelegateCommand command)
                    command.RaiseCanExecuteChanged();
            }

            base.OnOpened(e);
        }
    }
}
