using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A text box that runs its command each time its text changes, with itself as the source
    /// (a routed command is raised on the editor), so that the handler can read the new text.
    /// </summary>
    public class TextEditor : TextBox
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(TextEditor));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            ICommand command = Command;
            if (command is RoutedCommand routedCommand)
            {
                if (routedCommand.CanExecute(null, this))
                {
                    routedCommand.Execute(null, this);
                }
            }
            else if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
