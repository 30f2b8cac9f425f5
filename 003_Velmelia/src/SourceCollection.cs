using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Velmelia.Interop.Persona.Data;

/// <summary>
/// ObservableCollection of clone/brush sources with support for "batch" insert of a range of elements
/// </summary>
public class SourceCollection : System.Collections.ObjectModel.ObservableCollection<CloneBrushSourcesPageDataSource.Source>
{
    /// <summary>
    /// Add a range of items into the collection as a single operation.
    /// </summary>
    /// <param name="range">Collection to add into the ObservableCollection</param>
    public void AddRange(IEnumerable<CloneBrushSourcesPageDataSource.Source> range)
    {
        // Items are added to the underlying list directly, so no per-item CollectionChanged fires
        // and a large range costs one refresh.
        foreach (CloneBrushSourcesPageDataSource.Source item in range)
        {
            this.Items.Add(item);
        }
        // Count and the indexer are announced by hand because bypassing Add skips the
        // notifications the base class would raise.
        OnPropertyChanged(new PropertyChangedEventArgs("Count"));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        // A single Reset makes bound views re-read the whole list; it fires even when the range is
        // empty.
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Clear the current collection, add the given range and fire events to update bindings/UI
    /// </summary>
    /// <param name="range">Collection to add into the ObservableCollection</param>
    public void Reset(IEnumerable<CloneBrushSourcesPageDataSource.Source> range)
    {
        // Clearing the inner list raises nothing; the events from AddRange cover both the clear
        // and the new items.
        this.Items.Clear();
        AddRange(range);
    }
}
