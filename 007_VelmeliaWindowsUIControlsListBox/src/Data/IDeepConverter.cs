/*
 * Declares conversion of an arbitrary object into a DataItem.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface IDeepConverter
    {
        DataItem DeepConvert(object item);
    }
}
