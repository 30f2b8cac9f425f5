using System.Windows;

namespace Velmelia.Windows.UI
{
    /// <summary>
    /// Walks up from an element through its visual (or, where it has none, logical) parents.
    /// </summary>
    public static class VisualTreeHelperExtensions
    {
        /// <summary>
        /// The element itself or its nearest ancestor of type T; null when there is none or the
        /// start is no DependencyObject.
        /// </summary>
        public static T FindVisualAncestorOfType<T>(this object element) where T : class
        {
            for (var current = element as DependencyObject; current != null; current = current.GetVisualOrLogicalParent())
            {
                if (current is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The element itself or its nearest ancestor of type T that carries the given Name.
        /// </summary>
        public static T FindVisualAncestorOfName<T>(this DependencyObject element, string name) where T : FrameworkElement
        {
            for (DependencyObject current = element; current != null; current = current.GetVisualOrLogicalParent())
            {
                if (current is T found && found.Name == name)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
