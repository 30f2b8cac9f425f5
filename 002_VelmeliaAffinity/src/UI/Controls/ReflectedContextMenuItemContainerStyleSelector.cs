using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Provides access to the different styles used when displaying the various items
    /// available in a <see cref="ReflectedContextMenu"/>.
    /// </summary>
    public class ReflectedContextMenuItemContainerStyleSelector : StyleSelector
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the Style used for items that will be displayed in a plain style.
        /// </summary>
        public Style Default { get; set; }

        /// <summary>
        /// Gets or sets the Style used for Separator items.
        /// </summary>
        public Style SeparatorStyle { get; set; }

        /// <summary>
        /// Gets or sets the Style used for Enum items
        /// </summary>
        public Style EnumSubMenuStyle { get; set; }

        /// <summary>
        /// Gets or sets the Style used for items beneath an Enum parent item
        /// </summary>
        public Style EnumSubMenuItemStyle { get; set; }

        /// <summary>
        /// Gets or sets the Style used for items part of an InlineEnum set.
        /// </summary>
        public Style EnumInlineItemStyle { get; set; }

        /// <summary>
        /// Gets or sets the Style used for Boolean items
        /// </summary>
        public Style BooleanMenuItemContainerStyle { get; set; }
        #endregion

        #region Selecting logic
        /// <summary>
        /// Selects an appropriate Style to be used for the given item and container.
        /// </summary>
        /// <param name="item">The relevant item</param>
        /// <param name="container">The container hosting the item</param>
        /// <returns>The most appropriate Style</returns>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Separators and null items are excluded here so the switch below only sees real
            // entries; every other unmatched type falls through to Default.
            if (item != null && !(item is SeparatorReflectedItem))
            {
                // Each returned property may be unset, in which case null is returned and the
                // container keeps its own style.
                switch (item)
                {
                    // The cases are checked top to bottom, so if one item type derives from
                    // another, the earlier case wins and the order must be kept.
                    case EnumReflectedItem _:
                        return EnumSubMenuStyle;
                    case EnumReflectedItemItem _:
                        return EnumSubMenuItemStyle;
                    case InlineEnumReflectedItemItem _:
                        return EnumInlineItemStyle;
                    case BooleanReflectedItem _:
                        return BooleanMenuItemContainerStyle;
                    default:
                        return Default;
                }
            }

            // Reached both for separators and for a null item, so a null item gets the separator
            // look rather than the plain one.
            return SeparatorStyle;
        }
        #endregion
    }
}
