using System.Windows;
using Velmelia.Windows.UI;

namespace Velmelia.Windows
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// The nearest ancestor of type T, through visual (or, where there is none, logical)
        /// parents; the element itself is not counted.
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject element) where T : class
        {
            return element == null ? null : element.GetVisualOrLogicalParent().FindAncestorOrSelf<T>();
        }

        /// <summary>
        /// The element itself when it is a T, otherwise its nearest ancestor of type T.
        /// </summary>
        public static T FindAncestorOrSelf<T>(this DependencyObject element) where T : class
        {
            return element.FindVisualAncestorOfType<T>();
        }
    }
}
