/*
 * Data template whose visual tree is the given factory, used to build item panels.
 */
using System.Windows;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    public sealed class ItemsPanelTemplate : DataTemplate
    {
        public ItemsPanelTemplate(FrameworkElementFactory fef)
        {
            this.VisualTree = fef;
        }
    }
}
