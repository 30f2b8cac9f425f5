// Stands in for the native engine: the half of the reading order page's data source that moves
// the dropped entries within the document's reading order (into an article, or to the start or
// end of the order) or, with link set, links them there. The engine is not here: the document
// holds no reading order, so a drop moves nothing.

using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ReadingOrderPageDataSource
    {
        protected void Drop(IEnumerable<ReadingOrderEntryModel> items, ReadingOrderEntryModel target, [MarshalAs(UnmanagedType.U1)] bool atTop, [MarshalAs(UnmanagedType.U1)] bool link)
        {
        }
    }
}
