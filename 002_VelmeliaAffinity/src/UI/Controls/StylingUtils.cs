using Velmelia.Windows.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Static class containing attached properties and helper functions commonly used by control styles
    /// </summary>
    public static class StylingUtils
    {
        #region AttachedProperty CornerRadius

        /// <summary>
        /// Attached property for the radius of the rounded corners (if any).
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.RegisterAttached("CornerRadius", typeof(CornerRadius),
                                                                                        typeof(StylingUtils));

        /// <summary>
        /// Static getter utility function for CornerRadius
        /// </summary>
        /// <param name="target">Object on which to retrieve the value</param>
        /// <returns></returns>
        public static CornerRadius GetCornerRadius(DependencyObject target)
        {
            // Throws if target is null; the value defaults to a zero radius when unset, as no
            // metadata is supplied.
            return ((CornerRadius)target.GetValue(CornerRadiusProperty));
        }

        /// <summary>
        /// Static setter utility function for CornerRadius
        /// </summary>
        /// <param name="target">Object to set 'CornerRadius' on</param>
        /// <param name="value">Value of CornerRadius to set</param>
        public static void SetCornerRadius(DependencyObject target, CornerRadius value)
        {
            target.SetValue(CornerRadiusProperty, value);
        }
        #endregion

        #region AttachedProperty IsContextMenuOpen

        /// <summary>
        /// Attached property indicating if a context menu is open.
        /// </summary>
        public static readonly DependencyProperty IsContextMenuOpenProperty = DependencyProperty.RegisterAttached("IsContextMenuOpen", typeof(bool),
                                                                                        typeof(StylingUtils));

        /// <summary>
        /// Static utility function for accessing attached property "IsContextMenuOpen"
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool GetIsContextMenuOpen(DependencyObject target)
        {
            // Unset values read as false, the default for bool since no metadata is given.
            return ((bool)target.GetValue(IsContextMenuOpenProperty));
        }

        /// <summary>
        /// Static utility function for setting attached property "IsContextMenuOpen"
        /// </summary>
        /// <param name="target"></param>
        /// <param name="value"></param>
        public static void SetIsContextMenuOpen(DependencyObject target, bool value)
        {
            target.SetValue(IsContextMenuOpenProperty, value);
        }

        /// <summary>
        /// Static utility function for binding a context menu 'IsOpen' property to StylingUtils attached property "IsContextMenuOpen"
        /// </summary>
        /// <param name="cm">Source object</param>
        /// <param name="dO">Target object</param>
        public static void BindIsContextMenuOpen(ContextMenu cm, DependencyObject dO)
        {
            // A null menu removes any existing binding instead of binding, so passing null
            // detaches the target from a previous menu.
            if (cm != null)
            {
                // Two-way, so setting the attached property on the target can also open or close
                // the menu, not just reflect it.
                BindingHelper.BindToSource(dO, IsContextMenuOpenProperty, cm, "IsOpen", System.Windows.Data.BindingMode.TwoWay);
            }
            else
            {
                BindingOperations.ClearBinding(dO, IsContextMenuOpenProperty);
            }
        }
        #endregion
    }
}
