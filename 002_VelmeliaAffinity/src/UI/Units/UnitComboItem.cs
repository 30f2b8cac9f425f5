/*
 * A combo box item that finds its owning UnitCombo each time it needs it, and reports its
 * highlight changes and mouse entry to that parent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Units
{
    public class UnitComboItem : ComboBoxItem
    {
        /// <summary>
        /// Null when this item is not the container of an item in a UnitCombo.
        /// </summary>
        private UnitCombo ParentUnitcombo => ItemsControl.ItemsControlFromItemContainer(this) as UnitCombo;

        public void SetHighlighted(bool value)
        {
            this.IsHighlighted = value;

            // Without a UnitCombo parent, only the local highlight flag changes.
            if (null != ParentUnitcombo)
                ParentUnitcombo.Raise_HighlightedItemChanged(this, value);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            e.Handled = true;

            ParentUnitcombo?.NotifyItemEnter(this);

            base.OnMouseEnter(e);
        }

        private static void OnIsHighlightedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UnitComboItem item = (UnitComboItem)d;
        }
    }
}
