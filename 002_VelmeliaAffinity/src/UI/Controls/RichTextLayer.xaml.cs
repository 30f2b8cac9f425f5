using System;
using System.Windows;
using System.Windows.Documents;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Overlaps - Returns true if the [start,end) range overlaps
    /// with the element's content range
    /// </summary>
    public static class FlowDocumentHelper
    {
        public static bool Overlaps(this TextElement element, TextPointer start, TextPointer end)
        {
            // Both comparisons are strict, so ranges that only touch at one end do not overlap. An
            // empty range strictly inside the content still counts.
            return ((element.ContentEnd.CompareTo(start) > 0) &&
                    (element.ContentStart.CompareTo(end) < 0));
        }
    }
}
