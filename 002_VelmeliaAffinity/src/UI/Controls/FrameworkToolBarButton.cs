using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The button of a toolbar item (its PART_Button); checked, it is the item chosen on a radio
    /// toolbar. Its template may hold an expander, a small
    /// button of its own (PART_Expander); a click on it raises ExpanderClickedEvent instead of the
    /// button's Click, which the item answers by opening its popup.
    /// </summary>
    [TemplatePart(Name = PART_Expander, Type = typeof(ButtonBase))]
    public class FrameworkToolBarButton : ToggleButton
    {
        private const string PART_Expander = "PART_Expander";

        private ButtonBase _expander;

        public event EventHandler ExpanderClickedEvent;

        public override void OnApplyTemplate()
        {
            if (_expander != null)
                _expander.Click -= Expander_Click;

            base.OnApplyTemplate();

            _expander = GetTemplateChild(PART_Expander) as ButtonBase;
            if (_expander != null)
                _expander.Click += Expander_Click;
        }

        /// <summary>
        /// The check is the item's command's, as the item's template binds it: a click flips it,
        /// before the command runs, only for a checkable command.
        /// </summary>
        protected override void OnToggle()
        {
            if ((Command as Velmelia.Interop.Persona.Commands.Command)?.IsCheckable == true)
            {
                base.OnToggle();
            }
        }

        private void Expander_Click(object sender, RoutedEventArgs e)
        {
            // Handled, so the click does not bubble on to this button as its own Click.
            e.Handled = true;
            ExpanderClickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
