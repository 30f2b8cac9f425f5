using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Velmelia.Windows.UI
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The visual parent of a Visual or Visual3D; for content elements (a Run, a Hyperlink),
        /// which have none, the logical parent. A visual without a visual parent (the root of a
        /// popup) also falls back to its logical parent.
        /// </summary>
        public static DependencyObject GetVisualOrLogicalParent(this DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            if (element is Visual || element is Visual3D)
            {
                DependencyObject visualParent = VisualTreeHelper.GetParent(element);
                if (visualParent != null)
                {
                    return visualParent;
                }
            }
            return LogicalTreeHelper.GetParent(element);
        }
    }
}
