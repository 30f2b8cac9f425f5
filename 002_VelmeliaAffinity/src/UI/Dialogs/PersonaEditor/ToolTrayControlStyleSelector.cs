/*
 * Returns GroupItemStyle for CustomisableToolGroup items and DefaultItemStyle for anything else,
 * null included; either style may be null if never set.
 */
namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    using System.Windows;
    using System.Windows.Controls;

    public class ToolTrayControlStyleSelector : StyleSelector
    {
        public Style DefaultItemStyle { get; set; }
        public Style GroupItemStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is CustomisableToolGroup)
            {
                return GroupItemStyle;
            }
            else
            {
                return DefaultItemStyle;
            }
        }
    }
}
