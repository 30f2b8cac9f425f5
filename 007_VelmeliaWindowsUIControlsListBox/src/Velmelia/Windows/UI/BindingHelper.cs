using System.Windows;
using System.Windows.Data;

namespace Velmelia.Windows.UI
{
    /// <summary>
    /// Binds a property of an element to a property of an object in code.
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// Binds the target's property to the property at the path of the source, in the mode
        /// given, replacing any binding it had.
        /// </summary>
        public static BindingExpressionBase BindToSource(this DependencyObject target, DependencyProperty property, object source, string path, BindingMode mode)
        {
            Binding binding = new Binding(path)
            {
                Source = source,
                Mode = mode
            };
            return BindingOperations.SetBinding(target, property, binding);
        }
    }
}
