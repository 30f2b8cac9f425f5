using System.Windows;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// Attached settings that styles read for controls drawn in the Windows XP manner.
    /// </summary>
    public static class WindowsXP
    {
        /// <summary>
        /// Whether the control is to be drawn as disabled in that manner.
        /// </summary>
        public static readonly DependencyProperty ControlDisabledProperty =
            DependencyProperty.RegisterAttached("ControlDisabled", typeof(bool), typeof(WindowsXP),
                new FrameworkPropertyMetadata(false));

        public static bool GetControlDisabled(DependencyObject element)
        {
            return (bool)element.GetValue(ControlDisabledProperty);
        }

        public static void SetControlDisabled(DependencyObject element, bool value)
        {
            element.SetValue(ControlDisabledProperty, value);
        }
    }
}
