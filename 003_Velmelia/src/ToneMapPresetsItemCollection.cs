using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Velmelia.Interop.Persona.Data;

/// <summary>
/// Collection of <see cref="ToneMapPresetsItem"/>  items.
/// </summary>
public class ToneMapPresetsItemCollection : ObservableCollection<ToneMapPresetsItem>
{
    /// <summary>
    /// Add a range of items to the collection.
    /// </summary>
    /// <param name="range">The items you want to add to the collection.</param>
    public void AddRange(IEnumerable<ToneMapPresetsItem> range)
    {
        // Adding through Items keeps each item silent; Count, the indexer and a Reset are
        // announced once below.
        foreach (ToneMapPresetsItem toneMapPresetsItem in range)
        {
            Items.Add(toneMapPresetsItem);
        }

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
    }
}
