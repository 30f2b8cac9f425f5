/*
 * Names the kinds of data change: the source-level set plus ItemsLoaded and StatLoaded.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public enum DataChangedAction
    {
        Add,
        ItemChanged,
        Remove,
        Insert,
        Replace,
        Reset,
        Refresh,
        ItemsLoaded,
        StatLoaded
    }
}
