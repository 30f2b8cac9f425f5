/*
 * Raises a bubbling Commit event when Enter is pressed in a single-line box and each time keyboard
 * focus leaves it, so a handler up the tree can take the text.
 */
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A text box whose edit is committed (CommitEvent, bubbling) when Enter is pressed or the
    /// keyboard focus leaves it.
    /// </summary>
    public class StringEditor : TextBox
    {
        public static readonly RoutedEvent CommitEvent =
            EventManager.RegisterRoutedEvent("Commit", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(StringEditor));

        public event RoutedEventHandler Commit
        {
            add { AddHandler(CommitEvent, value); }
            remove { RemoveHandler(CommitEvent, value); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With AcceptsReturn set, Enter makes a new line and commits nothing; otherwise Enter
            // and a later loss of focus each raise Commit, giving two events.
            if (e.Key == Key.Enter && !AcceptsReturn)
            {
                RaiseEvent(new RoutedEventArgs(CommitEvent, this));
                e.Handled = true;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            RaiseEvent(new RoutedEventArgs(CommitEvent, this));
        }
    }
}
