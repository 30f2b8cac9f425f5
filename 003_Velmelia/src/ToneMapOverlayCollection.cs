using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Velmelia.Interop.Persona.Data;

/// <summary>
/// Collection of <see cref="ToneMapOverlay"/>  items.
/// </summary>
public class ToneMapOverlayCollection : ObservableCollection<ToneMapOverlay>
{
    /// <summary>
    /// Add a range of items to the collection.
    /// </summary>
    /// <param name="range">The items you want to add to the collection.</param>
    public void AddRange(IEnumerable<ToneMapOverlay> range)
    {
        // Adding through Items raises no notice per item, so the loop stays silent until the
        // single refresh below.
        foreach (ToneMapOverlay toneMapOverlay in range)
        {
            Items.Add(toneMapOverlay);
        }

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        // Reset carries no item list, so listeners must re-read the whole collection; an empty
        // range still raises all three notices.
        OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Resets the collection with the new items.
    /// </summary>
    /// <param name="range">The range of items to replace the existing collection.</param>
    public void Reset(IEnumerable<ToneMapOverlay> range)
    {
        // Clearing Items is silent as well, so a reset raises only the notices from AddRange.
        Items.Clear();

        AddRange(range);
    }
}
