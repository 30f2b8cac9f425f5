using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.Collections {
    /// <summary>
    /// An interface for a node that fetches its child items using IVirtualizingCollectionProvider
    /// </summary>
    public interface IVirtualizingCollectionProvider<TItem> {
        // Count is the number of children that the node has
        int Count { get; }
        
        // Fetch gets the child at 'index'
        TItem Fetch(int index);
    }
}
