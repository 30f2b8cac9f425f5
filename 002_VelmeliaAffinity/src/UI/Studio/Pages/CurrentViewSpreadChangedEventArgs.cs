using System;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// The spread that the current view now shows and its position in the list it belongs to.
    /// </summary>
    public class CurrentViewSpreadChangedEventArgs : EventArgs
    {
        public SpreadThumbnailViewModel Spread { get; set; }

        public int Index { get; set; }
    }
}
