using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A row (horizontal) or column (vertical) of books, shelves and document groups, split by
    /// splitters.
    /// </summary>
    public class StudioShelf : StudioGroup
    {
        public Orientation Orientation { get; set; }

        protected override bool IsRemovedWhenEmpty
        {
            get { return true; }
        }
    }
}
