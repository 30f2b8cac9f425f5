using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Velmelia.Windows.DragDrop.Utilities
{
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The nearest visual ancestor of type T, above the element; an element outside the visual
        /// tree (a Run in a TextBlock) starts from its nearest logical ancestor that is a visual.
        /// Null when there is none.
        /// </summary>
        public static T GetVisualAncestor<T>(this DependencyObject d) where T : class
        {
            DependencyObject current = d;
            while (current != null && !(current is Visual || current is Visual3D))
            {
                current = LogicalTreeHelper.GetParent(current);
            }
            if (current == null)
            {
                return null;
            }
            for (current = VisualTreeHelper.GetParent(current); current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (current is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
