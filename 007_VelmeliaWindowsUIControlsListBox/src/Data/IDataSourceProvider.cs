/*
 * Declares a provider that fetches objects by long index, optionally counts them, and offers
 * notify methods for resets, refreshes, insertions and removals.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface IDataSourceProvider : INotifyDataSourceChanged
    {
        bool CanGetCount { get; }

        long GetCount();

        object Fetch(long index);

        void NotifyReset();

        void NotifyRefresh();

        void NotifyItemsInserted(object item, int count);

        void NotifyItemsRemoved(object item, int count);
    }
}
