/*
 * Combines IEnumerator and IDeepConverter with a change event, a long item count and index,
 * initialisation, removal and a combined move-and-fetch.
 */
using System;
using System.Collections;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface IDataSourceEnumerator : IEnumerator, IDeepConverter
    {
        event EventHandler<DataChangedEventArgs> DataChanged;

        long ItemCount { get; }

        long Index { get; }

        void Initialise();

        bool MoveAndFetch(long expectedMoveCount, int expectedFetchCount, out DataItem fetchedItem);

        void Remove(DataItem where);
    }
}
