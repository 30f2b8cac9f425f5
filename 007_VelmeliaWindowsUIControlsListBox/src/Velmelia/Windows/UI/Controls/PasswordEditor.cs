/*
 * Wraps a PasswordBox as its content and mirrors its text both ways with the bindable Password
 * property: typing copies the box's text into the property, and setting the property (often from a
 * binding) writes it into the box. The _updating flag stops each copy from echoing back through
 * the other handler. ForgotPasswordCommand and LocKey are only held here for a style to read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A password box whose Password can be bound (two-way by default), with the command a style
    /// offers for a forgotten password and the localisation key of its prompt.
    /// </summary>
    public class PasswordEditor : ContentControl
    {
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.Register("Password", typeof(string), typeof(PasswordEditor),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged));

        public static readonly DependencyProperty ForgotPasswordCommandProperty =
            DependencyProperty.Register("ForgotPasswordCommand", typeof(ICommand), typeof(PasswordEditor));

        public static readonly DependencyProperty LocKeyProperty =
            DependencyProperty.Register("LocKey", typeof(string), typeof(PasswordEditor));

        private readonly PasswordBox _passwordBox = new PasswordBox();

        /// <summary>
        /// True while one side is being written from the other; both handlers return at once while
        /// it is set, so a change is not fed back to where it came from.
        /// </summary>
        private bool _updating;

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public ICommand ForgotPasswordCommand
        {
            get { return (ICommand)GetValue(ForgotPasswordCommandProperty); }
            set { SetValue(ForgotPasswordCommandProperty, value); }
        }

        public string LocKey
        {
            get { return (string)GetValue(LocKeyProperty); }
            set { SetValue(LocKeyProperty, value); }
        }

        public PasswordEditor()
        {
            _passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            Content = _passwordBox;
            // The editor itself takes no focus, so the keyboard goes to the inner password box.
            Focusable = false;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (_updating)
            {
                return;
            }
            _updating = true;
            // This runs OnPasswordChanged, which returns at once because the flag is set; a
            // two-way binding then carries the text to its source.
            Password = _passwordBox.Password;
            _updating = false;
        }

        private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PasswordEditor editor = (PasswordEditor)d;
            if (editor._updating)
            {
                return;
            }
            editor._updating = true;
            // A null value is written to the box as an empty string.
            editor._passwordBox.Password = (string)e.NewValue ?? string.Empty;
            editor._updating = false;
        }
    }
}
