using System.Windows;
using System.Windows.Controls.Primitives;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A button that can show a checked state: a click only toggles it when ToggleAction is
    /// Toggle; with Normal the button clicks (runs its command) and the owner sets IsChecked.
    /// </summary>
    public class ClickButton : ToggleButton
    {
        public static readonly DependencyProperty ToggleActionProperty =
            DependencyProperty.Register(nameof(ToggleAction), typeof(ToggleAction), typeof(ClickButton),
                new PropertyMetadata(ToggleAction.Normal));

        public ToggleAction ToggleAction
        {
            get { return (ToggleAction)GetValue(ToggleActionProperty); }
            set { SetValue(ToggleActionProperty, value); }
        }

        protected override void OnToggle()
        {
            if (ToggleAction == ToggleAction.Toggle)
            {
                base.OnToggle();
            }
        }
    }
}
