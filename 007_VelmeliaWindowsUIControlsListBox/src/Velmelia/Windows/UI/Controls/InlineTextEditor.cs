using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A text that is edited in place (a name in a list, renamed by a slow second click): it
    /// reads as a label until IsEditing is set, then takes the keyboard with its text selected.
    /// Return or leaving it keeps the edit, Escape puts the text back; either ends the editing.
    /// An edit kept that changed the bound text runs Command (the rename) with CommandParameter.
    /// Only while editing has it a menu of its own; else a right click opens its list's or page's.
    /// </summary>
    public class InlineTextEditor : TextBox
    {
        public static readonly DependencyProperty IsEditingProperty =
            DependencyProperty.Register(nameof(IsEditing), typeof(bool), typeof(InlineTextEditor),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsEditingChanged));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(InlineTextEditor));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(InlineTextEditor));

        private string m_textBeforeEdit;

        static InlineTextEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InlineTextEditor), new FrameworkPropertyMetadata(typeof(InlineTextEditor)));
        }

        public InlineTextEditor()
        {
            IsReadOnly = true;
            Focusable = false;
            ContextMenu = null;
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsEditing && e.Key == Key.Return)
            {
                IsEditing = false;
                e.Handled = true;
                return;
            }
            if (IsEditing && e.Key == Key.Escape)
            {
                Text = m_textBeforeEdit;
                IsEditing = false;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            IsEditing = false;
        }

        private static void OnIsEditingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            InlineTextEditor editor = (InlineTextEditor)d;
            bool isEditing = (bool)e.NewValue;
            editor.IsReadOnly = !isEditing;
            editor.Focusable = isEditing;
            if (isEditing)
            {
                editor.m_textBeforeEdit = editor.Text;
                editor.Focus();
                Keyboard.Focus(editor);
                editor.SelectAll();
                editor.ClearValue(ContextMenuProperty);
            }
            else
            {
                editor.ContextMenu = null;
                // The edit is kept where the text is bound; a text bound to nothing there (an entry
                // without a name) keeps nothing and renames nothing.
                BindingExpression text = editor.GetBindingExpression(TextProperty);
                if (text != null && text.IsDirty)
                {
                    text.UpdateSource();
                    if (text.Status == BindingStatus.Active && editor.Text != editor.m_textBeforeEdit)
                    {
                        editor.Command?.Execute(editor.CommandParameter);
                    }
                }
            }
        }
    }
}
