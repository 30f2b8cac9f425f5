namespace Velmelia.Affinity.UI.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// Records each child's position as read-only attached properties, so toolbar styles can treat
    /// the end items differently.
    /// </summary>
    public class FrameworkToolBarPanel : ToolBarPanel
    {
        /// <summary>
        /// The key needed set a read-only property.
        /// </summary>
        private static readonly DependencyPropertyKey IndexPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly(
                "Index",
                typeof(int),
                typeof(FrameworkToolBarPanel),
                new FrameworkPropertyMetadata(-1));

        /// <summary>
        /// The key needed set a read-only property.
        /// </summary>
        private static readonly DependencyPropertyKey IsFirstPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly(
                "IsFirst",
                typeof(bool),
                typeof(FrameworkToolBarPanel),
                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The key needed set a read-only property.
        /// </summary>
        private static readonly DependencyPropertyKey IsLastPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly(
                "IsLast",
                typeof(bool),
                typeof(FrameworkToolBarPanel),
                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="FrameworkToolBarPanel.IsLastProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsLastProperty = IsLastPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="FrameworkToolBarPanel.IndexProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = IndexPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="FrameworkToolBarPanel.IsFirstProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsFirstProperty = IsFirstPropertyKey.DependencyProperty;

        /// <summary>
        /// Measurement override. Updates the indices of the children before measuring.
        /// </summary>
        /// <param name="constraint">Constraint size.</param>
        /// <returns>
        /// Desired size of the panel.
        /// </returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // Running on every measure pass keeps the values current after children are added,
            // removed or reordered, since each of these invalidates the panel's measure.
            this.UpdateIndices();

            // Indices are written before the base measure so that styles and triggers depending on
            // Index, IsFirst or IsLast already hold the new values when the children are measured
            // and templated.
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// Resets the indices according to the item's current position in the list of items.
        /// </summary>
        private void UpdateIndices()
        {
            // With no children the loop does not run and nothing is written. A child that was
            // removed keeps whatever values it was last given.
            var count = this.InternalChildren.Count;

            for (var i = 0; i < count; i++)
            {
                // Children are numbered from zero in InternalChildren order. An element that has
                // never been laid out by this panel keeps the default index of -1, and IsFirst and
                // IsLast stay false.
                SetIndex(this.InternalChildren[i], i);
                SetIsFirst(this.InternalChildren[i], i == 0);
                // With a single child, i == 0 and i == count - 1 both hold, so that child is both
                // first and last. For three children, indices 0, 1 and 2 give IsFirst on 0 and
                // IsLast on 2.
                SetIsLast(this.InternalChildren[i], i == count - 1);
            }
        }

        /// <summary>
        /// Helper for setting the <see cref="FrameworkToolBarPanel.IndexProperty"/> attached property on
        /// a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to set attached property on.</param>
        /// <param name="value">Requested items index.</param>
        public static void SetIndex(UIElement element, int value)
        {
            // Only the key can write a read-only attached property, so this public setter is the
            // one route by which outside code can change the value. Anything it writes is replaced
            // on the panel's next measure pass.
            element.SetValue(IndexPropertyKey, value);
        }

        /// <summary>
        /// Helper for setting the <see cref="FrameworkToolBarPanel.IsFirstProperty"/> attached property on
        /// a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to set attached property on.</param>
        /// <param name="value">Whether the item is first.</param>
        public static void SetIsFirst(UIElement element, bool value)
        {
            element.SetValue(IsFirstPropertyKey, value);
        }

        /// <summary>
        /// Helper for setting the <see cref="FrameworkToolBarPanel.IsLastProperty"/> attached property on
        /// a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to set attached property on.</param>
        /// <param name="value">Whether the item is last.</param>
        public static void SetIsLast(UIElement element, bool value)
        {
            element.SetValue(IsLastPropertyKey, value);
        }

        /// <summary>
        /// Helper for reading the <see cref="FrameworkToolBarPanel.IndexProperty"/> attached property
        /// from a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to read attached property from.</param>
        /// <returns>The current value of the requested property.</returns>
        public static int GetIndex(UIElement element)
        {
            // The cast assumes the registered int type. An element that was never indexed returns
            // the default of -1.
            return (int)element.GetValue(IndexProperty);
        }

        /// <summary>
        /// Helper for reading the <see cref="FrameworkToolBarPanel.IsFirstProperty"/> attached property
        /// from a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to read attached property from.</param>
        /// <returns>The current value of the requested property.</returns>
        public static bool GetIsFirst(UIElement element)
        {
            return (bool)element.GetValue(IsFirstProperty);
        }

        /// <summary>
        /// Helper for reading the <see cref="FrameworkToolBarPanel.IsLastProperty"/> attached property
        /// from a specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element"><see cref="UIElement"/> to read attached property from.</param>
        /// <returns>The current value of the requested property.</returns>
        public static bool GetIsLast(UIElement element)
        {
            return (bool)element.GetValue(IsLastProperty);
        }
    }
}
