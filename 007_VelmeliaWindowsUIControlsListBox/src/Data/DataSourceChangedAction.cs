/*
 * Names seven kinds of change to an underlying data source.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public enum DataSourceChangedAction
    {
        Add,
        Remove,
        Insert,
        Replace,
        Reset,
        Refresh,
        ItemChanged
    }
}
