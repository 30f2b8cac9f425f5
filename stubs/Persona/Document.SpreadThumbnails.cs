// Stands in for the native engine: the document's caches of spread, master spread and artboard
// previews, and the previews that the engine renders into them. The document here holds no spread,
// so it has no cache and no preview comes back.
using System.Windows.Media;

namespace Velmelia.Interop.Persona
{
    public partial class Document
    {
        internal unsafe global::Kernel.NativeRecord62* GetImageCache(global::Affinity.TopLevelItemType itemType)
        {
            return null;
        }

        /// <summary>
        /// The engine answers the cached preview of the item at the index, rendering it first
        /// when the cache holds none.
        /// </summary>
        internal unsafe ImageSource GetCachedImage(global::Affinity.TopLevelImageCache* cache, int index)
        {
            return null;
        }
    }
}
