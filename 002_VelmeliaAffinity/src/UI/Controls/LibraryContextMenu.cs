using Velmelia.Interop.Persona.Commands;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public class LibraryContextMenu : ContextMenu
    {
        public LibraryContextMenu()
        {
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            // MenuItem command is not refreshed when menu is opened, as it should be (WPF design flaw).
            // Force refresh:
            foreach (object entry in Items)
            {
                // Only DelegateCommand items are refreshed. Other command types keep their last
                // CanExecute state until they raise it themselves.
                if (entry is MenuItem item && item.Command is DelegateCommand cmd)
                {
                    cmd.RaiseCanExecuteChanged();
                }
            }

            base.OnOpened(e);
        }
    }
}
