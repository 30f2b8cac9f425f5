using System.Windows;
using System.Windows.Media;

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
        /// <summary>
        /// The first visual descendant of type T, depth first; the element itself is not counted.
        /// </summary>
        public static T FindVisualDescendentOfType<T>(this DependencyObject element) where T : class
        {
            return FindVisualDescendent<T>(element, found => true);
        }

        /// <summary>
        /// The first visual descendant of type T that carries the given Name, depth first.
        /// </summary>
        public static T FindVisualDescendentOfName<T>(this DependencyObject element, string name) where T : FrameworkElement
        {
            return FindVisualDescendent<T>(element, found => found.Name == name);
        }

        /// <summary>
        /// The first visual descendant of type T (as FindVisualDescendentOfType).
        /// </summary>
        public static T FindDescendant<T>(this DependencyObject element) where T : class
        {
            return FindVisualDescendentOfType<T>(element);
        }

        private static T FindVisualDescendent<T>(DependencyObject element, System.Func<T, bool> match) where T : class
        {
            if (element == null || !(element is Visual || element is System.Windows.Media.Media3D.Visual3D))
            {
                return null;
            }
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T found && match(found))
                {
                    return found;
                }
                T descendant = FindVisualDescendent(child, match);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }
    }
}
