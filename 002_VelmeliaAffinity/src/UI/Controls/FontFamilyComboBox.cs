/*
 * A preview combo box that reads each item's display text by reflection from the item's public
 * Text property.
 */
using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    public class FontFamilyComboBox : PreviewComboBox
    {
        public FontFamilyComboBox()
        {
        }
        public override string ItemString(object item)
        {
            var text = (string)item.GetType().GetProperty("Text").GetValue(item, null);
            return text;
        }
    }
}
