using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The localisation key of an element's prompt, set by a style (as PasswordEditor's LocKey is
    /// for the password box).
    /// </summary>
    public static class Loc
    {
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.RegisterAttached("Key", typeof(string), typeof(Loc));

        public static string GetKey(DependencyObject element)
        {
            return (string)element.GetValue(KeyProperty);
        }

        public static void SetKey(DependencyObject element, string value)
        {
            element.SetValue(KeyProperty, value);
        }
    }
}
